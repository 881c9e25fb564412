/*
 * Keys for prototype metadata: defined fields, four publication fields, name and shortcut.
 */
namespace ELDETEC.SOLLALOR.Service
{
	public enum PrototypeMetadata
	{
		DefinedFields,
		PublicationField1,
		PublicationField2,
		PublicationField3,
		PublicationField4,
		PublicationName,
		PublicationShortcut
	}
}
