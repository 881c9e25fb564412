using ELDETEC.Savant.MetaFramework.DaoClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	public partial class MetaDataItemEntityBase
	{
		#region Protected Methods

		/// <summary>Saves a new entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			MetaDataItemDAO dao = (MetaDataItemDAO)CreateDAOInstance();
			// The insert runs inside this entity's transaction, if one is active.
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary>Add all internals to the context, so they hold the same singleton instance as we have here.</summary>
		protected override void AddInternalsToContext()
		{
			if(_metaData!=null)
			{
				// Giving the cached parent this entity's context keeps one shared parent instance
				// per context.
				_metaData.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Saves a modified entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			MetaDataItemDAO dao = (MetaDataItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary>Saves a modified entity to the persistent storage, filtered on the specified updateRestriction predicate.</summary>
		/// <param name="updateRestriction">Update filter predicate.</param>
		/// <returns>true in case of success, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			MetaDataItemDAO dao = (MetaDataItemDAO)CreateDAOInstance();
			// The update applies only where the predicate matches; the boolean result reports
			// whether the update succeeded.
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}

		#endregion
	}
}
