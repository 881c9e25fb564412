using System.Data.Common;
using ELDETEC.Savant.MetaFramework.EntityClasses;

namespace ELDETEC.Savant.MetaFramework
{
    /// <summary>
    /// Contract for classes that know how to create an initial model data document
    /// </summary>
    public interface IModelDocument
    {
        /// <summary>
        /// Fills the given document with its initial model data; implementations decide what that
        /// data is.
        /// </summary>
        void Create(MetaDocumentEntity document);
    }
}
