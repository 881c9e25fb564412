/*
 * Two item kinds: MetaDocument fixed at 0, File following at 1.
 */
namespace ELDETEC.SOLLALOR.Service
{
	public enum QuareoItemType
	{
		MetaDocument = 0,
		File
	}
}
