using System;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
namespace ELDETEC.Savant.MetaFramework.Linq
{
	/// <summary>
	/// Meta-data object which is used to create queries within LLBLGen Pro using LLBLGen Pro runtime framework
	/// </summary>
	public class LinqMetaData : ILinqMetaData
	{
		#region Class Member Declarations
		private ITransaction _transactionToUse;
		private FunctionMappingStore _customFunctionMappings;
		private Context _contextToUse;
		#endregion

		/// <summary>CTor. Using this ctor will leave ContextToUse to null</summary>
		public LinqMetaData() : this(null, null)
		{
		}

		/// <summary>CTor. Using this ctor will leave ContextToUse to null</summary>
		/// <param name="transactionToUse">Transaction to use for any queries executed</param>
		public LinqMetaData(ITransaction transactionToUse) : this(transactionToUse, null)
		{
		}

		/// <summary>CTor. Using this ctor will leave ContextToUse to null</summary>
		/// <param name="transactionToUse">Transaction to use for any queries executed</param>
		/// <param name="customFunctionMappings">Custom function mappings to use.</param>
		public LinqMetaData(ITransaction transactionToUse, FunctionMappingStore customFunctionMappings)
		{
			// The context is left null here; it can only be set afterwards through ContextToUse.
			_transactionToUse = transactionToUse;
			_customFunctionMappings = customFunctionMappings;
		}

		#region Class Property Definitions
		/// <summary>Returns a new IDataSource object that can be used in a LINQ query for the entity of the type specified</summary>
		/// <param name="typeOfEntity">Type of the entity.</param>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			// Any integer that isn't one of the four mapped entity types falls to the default
			// branch and returns null rather than throwing.
			IDataSource toReturn = null;
			switch((EntityType)typeOfEntity)
			{
				case EntityType.MetaDataEntity:
					toReturn = this.MetaData;
					break;
				case EntityType.MetaDataInMetaDocumentEntity:
					toReturn = this.MetaDataInMetaDocument;
					break;
				case EntityType.MetaDataItemEntity:
					toReturn = this.MetaDataItem;
					break;
				case EntityType.MetaDocumentEntity:
					toReturn = this.MetaDocument;
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}

		/// <summary>Returns queryable element for entity type: MetaDataEntity</summary>
		public DataSource<MetaDataEntity> MetaData
		{
			// Each property read builds a new DataSource, so a transaction, function mappings or
			// context changed later apply to queries started afterwards, not to ones already
			// built.
			get { return new DataSource<MetaDataEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Returns queryable element for entity type: MetaDataInMetaDocumentEntity</summary>
		public DataSource<MetaDataInMetaDocumentEntity> MetaDataInMetaDocument
		{
			get { return new DataSource<MetaDataInMetaDocumentEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Returns queryable element for entity type: MetaDataItemEntity</summary>
		public DataSource<MetaDataItemEntity> MetaDataItem
		{
			get { return new DataSource<MetaDataItemEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Returns queryable element for entity type: MetaDocumentEntity</summary>
		public DataSource<MetaDocumentEntity> MetaDocument
		{
			get { return new DataSource<MetaDocumentEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Transaction to use for any queries executed. This property is handy when you have to execute one or more queries inside the same
		/// transaction. </summary>
		/// <remarks>Preferably, when supported by a database, choose for the serializable isolation level to avoid phantoms as well.</remarks>
		public ITransaction TransactionToUse
		{
			get { return _transactionToUse; }
			set { _transactionToUse = value; }
		}

		/// <summary>Custom function mapping store to use.</summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings; }
			set { _customFunctionMappings = value; }
		}

		/// <summary>A default context specified for building queries which will use it in case no context is specified. This can be used if the developer
		/// wants to use a specific context for creating queries for LinqMetaData.</summary>
		public Context ContextToUse
		{
			get { return _contextToUse; }
			set { _contextToUse = value; }
		}
		#endregion
	}
}
