namespace ELDETEC.SOLLALOR.Service
{
	/// <summary>
	/// Fields do walidacji, UWAGA!!! Fields uzywane w DPL sa hardkodowanie /jak w przypadku DefinedFieldType/
	/// bo w takich myto portach DPLowych umieszcza sie w srodku dokumentu
	/// </summary>
	public enum PublicationPlaceFields
	{
		/// <summary>
		/// Validation field names; the DPL comment above says DPL uses them hardcoded, so renaming
		/// them can break that.
		/// </summary>
		FieldName1,
		FieldName2,
		FieldName3,
		FieldName4,
		Name,
		Shortcut
	}
}
