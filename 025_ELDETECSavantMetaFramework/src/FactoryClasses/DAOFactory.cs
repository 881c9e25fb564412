namespace ELDETEC.Savant.MetaFramework.FactoryClasses

{
	/// <summary>General utility functions for the creation of DAO instances.</summary>
	public class DAOFactory
	{
		
		
		/// <summary>Private ctor, no instances allowed</summary>
		private DAOFactory() { }
		/// <summary>Creates a new instance of <see cref="ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataDAO"/></summary>
		public static ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataDAO CreateMetaDataDAO() { return new ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataDAO(); }
		/// <summary>Creates a new instance of <see cref="ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataInMetaDocumentDAO"/></summary>
		public static ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataInMetaDocumentDAO CreateMetaDataInMetaDocumentDAO() { return new ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataInMetaDocumentDAO(); }
		/// <summary>Creates a new instance of <see cref="ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataItemDAO"/></summary>
		public static ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataItemDAO CreateMetaDataItemDAO() { return new ELDETEC.Savant.MetaFramework.DaoClasses.MetaDataItemDAO(); }
		/// <summary>Creates a new instance of <see cref="ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO"/></summary>
		public static ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO CreateMetaDocumentDAO() { return new ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO(); }
		/// <summary>Creates a new instance of <see cref="ELDETEC.Savant.MetaFramework.DaoClasses.TypedListDAO"/></summary>
		public static ELDETEC.Savant.MetaFramework.DaoClasses.TypedListDAO CreateTypedListDAO() { return new ELDETEC.Savant.MetaFramework.DaoClasses.TypedListDAO(); }
	}
}
