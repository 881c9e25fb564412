/*
 * Declares a data-access contract for notification templates: list them all, fetch the single one
 * in use, and save an edited one.
 */
using System.Collections.Generic;
using ELDETEC.GARRIZA.VO;
using ELDETEC.Savant.Globals;
using log4net;

namespace ELDETEC.GARRIZA.Model
{
    public interface INotificationTemplatesDAO
    {
        List<NotificationTemplateVO> GetNotificationTemplates();
        NotificationTemplateVO GetUsedNotificationTemplate();
        void EditNotificationTemplate(NotificationTemplateVO notificationTemplate);
    }
}
