using System;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter {
	/// <summary>
	/// COM Interface declaration for IFilter.  Use this to invoke functions directly on IFilter objects.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("89BCB740-6119-101A-BCB7-00DD010655AF")] 
	internal interface IFilter
	{
		/// <summary>
		/// The methods must stay in this order to match the COM vtable. PreserveSig hands the
		/// HRESULT back as a return code instead of throwing, so callers must check it.
		/// </summary>
		[PreserveSig] 
		IFilterReturnCode Init(IFILTER_INIT grfFlags, 
			int cAttributes, 
			IntPtr aAttributes, 
			out IFILTER_FLAGS pdwFlags);

		[PreserveSig] 
		IFilterReturnCode GetChunk(out STAT_CHUNK pStat);

		/// <summary>
		/// pcwcBuffer goes in as the buffer capacity in characters and comes back as the number of
		/// characters written.
		/// </summary>
		[PreserveSig] 
		IFilterReturnCode GetText(ref uint pcwcBuffer,[MarshalAs(UnmanagedType.LPArray),Out] char[] awcBuffer);

		[PreserveSig] 
		int GetValue(ref IntPtr PropVal);

		[PreserveSig] 
		int BindRegion(ref FILTERREGION origPos,ref Guid riid, ref object ppunk);
	}

	/// <summary>
	/// Internal enumerations and structures used by IFilter to parse document text.
	/// </summary>
	[Flags] 
	internal enum IFILTER_FLAGS
	{
		IFILTER_FLAGS_OLE_PROPERTIES = 1
	}

	/// <summary>
	/// The field order must match the native FILTERREGION layout.
	/// </summary>
	internal struct FILTERREGION 
	{
		public int idChunk;
		public int cwcStart;
		public int cwcExtent;
	}
}
