using System;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// Represents a PROPSPEC structure, which specifies a property
	/// either by its property id or by its name.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct PROPSPEC
	{
		/// <summary>
		/// ULONG - if this is a property id based prop spec, this is set to PRSPEC_PROPID
		/// otherwise it is set to PRSPEC_LPWSTR
		/// </summary>
		[FieldOffset(0)]
			public int ulKind;
		/// <summary>
		/// ULONG PROPID - the property id.  Only valid if this is a propid based prop spec.
		/// </summary>
		[FieldOffset(4)]
			public int propid;
		/// <summary>
		/// LPWSTR - pointer to the property name.  Only valid if this is not a propid based prop spec.
		/// Must be allocated using CoTaskMemAlloc.
		/// </summary>
		[FieldOffset(4)]
			public IntPtr lpwstr;
	}
	/// <summary>
	/// When used to specify a column to retrieve during query execution,
	/// this structure combines GUID information that identifies a property set
	/// and a property ID within that set.
	/// </summary>
	public struct FULLPROPSPEC 
	{
		//A GUID that identifies a property set. If the property is a standard property, 
		//use one of the GUIDs specified in Format Identifier. 
		//If it is user-defined, use a different GUID.
		//You can retrieve the GUIDs when enumerating the property sets 
		//using IEnumSTATPROPSETSTG::Next.
		public Guid guidPropSet;	
		//Either PRSPEC_PROPID (0x00000000) or PRSPEC_LPWSTR (0x00000001),
		//indicating that the property is identified either by its 
		//numeric ID or its LPWSTR name.
		public PROPSPEC psProperty;
	}
}
