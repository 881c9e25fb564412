/*
 * Defines a single operation that creates a model document from a MetaDocumentEntity.
 */
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database
{
	public interface IModelDocument
	{
		void Create(MetaDocumentEntity document);
	}
}
