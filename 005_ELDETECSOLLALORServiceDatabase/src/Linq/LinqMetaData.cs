using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.Linq
{
	/// <summary> Meta-data class for the construction of Linq queries which are to be executed using LLBLGen Pro code.</summary>
	public class LinqMetaData: ILinqMetaData
	{
		#region Class Member Declarations
		/// <summary>
		/// Every data source created by this class reads these three fields at the moment it is
		/// built. Changing them later affects only data sources created afterwards.
		/// </summary>
		private ITransaction _transactionToUse;
		private FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// This field is never set by a constructor and stays null until ContextToUse is assigned.
		/// </summary>
		private Context _contextToUse;
		#endregion

		/// <summary>CTor. Without parameters. Will not inject any Transaction or prefetch path object.</summary>
		public LinqMetaData(): this((ITransaction)null, null)
		{
		}

		/// <summary>CTor. Will inject the Transaction object specified into all queries.</summary>
		public LinqMetaData(ITransaction transactionToUse): this(transactionToUse, null)
		{
		}
		
		/// <summary>CTor. Will inject the Transaction object specified into all queries.</summary>
		/// <param name="transactionToUse">Transaction object to inject into all queries</param>
		/// <param name="customFunctionMappings">Custom function mappings to use besides the default ones</param>
		public LinqMetaData(ITransaction transactionToUse, FunctionMappingStore customFunctionMappings)
		{
			_transactionToUse = transactionToUse;
			_customFunctionMappings = customFunctionMappings;
		}

		/// <summary>Returns a IDataSource implementation which represents an IQueryable with the entity type specified by the parameter.</summary>
		/// <remarks>Will return null if the type of the entity specified is unknown.</remarks>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			// The int is cast to this project's EntityType. Values outside the enum fall to the
			// default branch and return null, and no exception is thrown.
			IDataSource toReturn = null;
			switch((ELDETEC.SOLLALOR.Service.Database.EntityType)typeOfEntity)
			{
				// Each case returns a new data source from the matching property. An entity added
				// to EntityType needs a new case here, or it will return null.
				case ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity:
					toReturn = this.AssignedDefinedFieldPrototype;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity:
					toReturn = this.DefinedFieldPrototype;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileEntity:
					toReturn = this.File;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.FileRequestEntity:
					toReturn = this.FileRequest;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity:
					toReturn = this.RelationEdge;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity:
					toReturn = this.RelationEdgePrototype;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity:
					toReturn = this.RelationPrototype;
					break;
				case ELDETEC.SOLLALOR.Service.Database.EntityType.SequentialEntity:
					toReturn = this.Sequential;
					break;
				default:
					// Null is the documented result for an unknown entity type, so callers must
					// check for it.
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Gets a new resultset builder for AssignedDefinedFieldPrototypeEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity> AssignedDefinedFieldPrototype
		{
			// A new DataSource and a new ElementCreator are built on every get. The current
			// transaction, mappings and context are captured at that moment, so holding on to the
			// result keeps those earlier settings.
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for DefinedFieldPrototypeEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.DefinedFieldPrototypeEntity> DefinedFieldPrototype
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.DefinedFieldPrototypeEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for FileEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileEntity> File
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for FileRequestEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileRequestEntity> FileRequest
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileRequestEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for RelationEdgeEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgeEntity> RelationEdge
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgeEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for RelationEdgePrototypeEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgePrototypeEntity> RelationEdgePrototype
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgePrototypeEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for RelationPrototypeEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationPrototypeEntity> RelationPrototype
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationPrototypeEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets a new resultset builder for SequentialEntity instances.</summary>
		public DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.SequentialEntity> Sequential
		{
			get { return new DataSource<ELDETEC.SOLLALOR.Service.Database.EntityClasses.SequentialEntity>(_transactionToUse, new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse); }
		}
		
		/// <summary>Gets / sets the ITransaction instance injected into all queries.</summary>
		public ITransaction TransactionToUse
		{
			get { return _transactionToUse; }
			// Setting this affects only queries created after the assignment. Data sources that
			// already exist keep the transaction they were built with.
			set { _transactionToUse = value; }
		}

		/// <summary>Gets / sets the FunctionMappingStore instance to use besides the default ones supplied. Is by default injected into all queries</summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings; }
			// This is applied in addition to the default function mappings, not in place of them.
			// Null means that only the defaults are used.
			set { _customFunctionMappings = value; }
		}
		
		/// <summary>Gets / sets the Context instance injected into all queries.</summary>
		public Context ContextToUse
		{
			get { return _contextToUse; }
			// Like the transaction, this is captured when each data source is created.
			set { _contextToUse = value; }
		}
	}
}
