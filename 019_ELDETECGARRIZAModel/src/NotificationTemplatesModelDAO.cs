/*
 * Reads and updates notification template rows through LLBLGen collections, mapping each entity to
 * a NotificationTemplateVO with the same five fields. A single template is meant to be in use at a
 * time. The edit method sets the used flag on the chosen row and clears it on every other row. The
 * lookup method returns the first row whose flag is set.
 */
namespace ELDETEC.GARRIZA.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
    using ELDETEC.GARRIZA.VO;
    using ELDETEC.GARRIZA.VO.Enums;
 
    public class NotificationTemplatesModelDAO : INotificationTemplatesDAO
    {
        public List<NotificationTemplateVO> GetNotificationTemplates()
        {
            var notificationTemplatesList = new List<NotificationTemplateVO>();

            var data = new NotificationTemplatesCollection();

            // An empty predicate expression adds no filter, so every row in the table is fetched.
            data.GetMulti(new PredicateExpression());
            foreach (var item in data)
            {
                // The stored integer Type is cast directly to the enum, and a value with no
                // matching member still casts without error.
                var obj = new NotificationTemplateVO
                {
                    Id = item.Id,
                    Content = item.ContentText,
                    IsUsed = item.IsUsed,
                    Title = item.Title,
                    Type = (NotificationTemplateTypes)item.Type
                };
                notificationTemplatesList.Add(obj);
            }
            return notificationTemplatesList;
        }

        public NotificationTemplateVO GetUsedNotificationTemplate()
        {
            NotificationTemplateVO notificationTemplate;

            var data = new NotificationTemplatesCollection();
            var filter = new PredicateExpression();
            // Comparing IsUsed with 1 selects the rows whose used flag is set.
            filter.AddWithAnd(NotificationTemplatesFields.IsUsed == 1);

            data.GetMulti(filter);

            // If several rows are flagged, only the first one returned is mapped. If none are
            // flagged, the method throws instead of returning null, so callers must handle the
            // exception.
            if (data.Count > 0)
            {
                var item = data.ElementAt<NotificationTemplatesEntity>(0);
                var obj = new NotificationTemplateVO
                {
                    Id = item.Id,
                    Content = item.ContentText,
                    IsUsed = item.IsUsed,
                    Title = item.Title,
                    Type = (NotificationTemplateTypes)item.Type
                };
                notificationTemplate = obj;
            }
            else
            {
                throw new SecurityException("Nic nie zostało wybrane!!!");
            }
            return notificationTemplate;
        }


        public void EditNotificationTemplate(NotificationTemplateVO notificationTemplate)
        {
            var dataToEdit = new NotificationTemplatesCollection();
            var filterToEdit = new PredicateExpression();
            filterToEdit.AddWithAnd(NotificationTemplatesFields.Id == notificationTemplate.Id);

            dataToEdit.GetMulti(filterToEdit);

            var data = new NotificationTemplatesCollection();
            var filter = new PredicateExpression();
            // Every row except the edited one is loaded before any save, so all of them can be
            // cleared once the edited row is marked as used.
            filter.AddWithAnd(NotificationTemplatesFields.Id != notificationTemplate.Id);

            data.GetMulti(filter);

            if (dataToEdit.Count > 0)
            {
                var editObj = dataToEdit.ElementAt<NotificationTemplatesEntity>(0);
                // Only templates with stored Type 2 take the new content. For other types only the
                // used flag changes. Title and the VO's IsUsed value are never copied.
                if (editObj.Type == 2)
                {
                    editObj.ContentText = notificationTemplate.Content;
                }
                editObj.IsUsed = true;
                editObj.Save();

                // Each other row is saved one by one. For example, with rows 1, 2 and 3 and Id 2
                // edited, row 2 ends up used and rows 1 and 3 end up unused.
                foreach (var item in data)
                {
                    item.IsUsed = false;
                    item.Save();                    
                }
            }
            else
            {
                // When no row has the given Id, nothing is saved.
                throw new SystemException("Obiekt nie został znaleziony!!!");
            }
        }
    }
}
