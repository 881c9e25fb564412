/*
 * Carries one notification template as public fields: id, content, title, template type and a used
 * flag.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.GARRIZA.VO {
  [Serializable()]
  public class NotificationTemplateVO {
    public Int32 Id;

    public String Content;

    public String Title;
    
    public Enums.NotificationTemplateTypes Type;
    
    public Boolean IsUsed;
  }
}
