/*
 * Plain data objects for user profiles, roles, tasks and resources and the links between them,
 * plus publication place prototypes and relation edges with their prototypes. Users, roles, tasks
 * and resources each hold lists of connection objects that name or embed the other side, so a
 * role-to-user link is stored on the role and a user-to-role link on the user. Relation edges
 * point to an edge prototype, which points to a relation prototype, and each ToString prints the
 * chain with "NULL" for a missing reference. The classes hold no logic beyond constructors,
 * formatting, ordering and equality.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.GARRIZA.VO {
  /// <summary>
  /// Personal details of a user, filled by the UserVO constructor from its first name, last name
  /// and email arguments.
  /// </summary>
  public class ProfileVO {
    public string FirstName;
    public string LastName;
    public string Email;
  }
}


namespace ELDETEC.GARRIZA.VO {
  /// <summary>
  /// Each instance starts with both separators set to "." and IsPublicationPlaceUnique true; the
  /// access lists stay null until assigned.
  /// </summary>
  [Serializable]
  public class PublicationPlacePrototypeVO : UniqueObjectVO {

    public string Name;
    
    public string Shortcut;
    
    public string FieldName1;
    public string FieldName2;
    public string FieldName3;
    public string FieldName4;
    
    public string PrimarySeparator;
    
    public string SecondarySeparator;
    
    public bool IsPublicationPlaceUnique;
    public List<AccessVO> AccessList;
    public List<AccessVO> EventerList;
    public AccessVO UserEventer;

    public PublicationPlacePrototypeVO() {
      PrimarySeparator = ".";
      SecondarySeparator = ".";
      IsPublicationPlaceUnique = true;
    }

    /// <summary>
    /// Formats as just the Shortcut, or an empty string when Shortcut is null.
    /// </summary>
    public override string ToString() {
      string ret = "";
      if (this.Shortcut != null) {
        ret += Shortcut;
      }
      return ret;
    }

    /// <summary>
    /// Orders prototypes by Shortcut with string.CompareTo, which is culture-sensitive. A null or
    /// non-prototype argument throws ArgumentException. A null Shortcut on this instance throws,
    /// while a null Shortcut on the argument sorts it first.
    /// </summary>
    public override int CompareTo(object obj) {
      if (!(obj is PublicationPlacePrototypeVO)) {
        throw new ArgumentException();
      }
      PublicationPlacePrototypeVO p = (PublicationPlacePrototypeVO)obj;
      return Shortcut.CompareTo(p.Shortcut);
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RelationEdgePrototypeVO : GloballyUniqueObjectVO {
    public RelationPrototypeVO RelationPrototype;
    public Enums.MetaDocumentType ActiveType;
    public Enums.MetaDocumentType PassiveType;
    public Boolean DateField;
    public Boolean IsSystemEdge;

    /// <summary>
    /// With no relation prototype, default enum values and both flags false this yields
    /// "[RelationPrototype: NULL, ActiveType: &lt;ActiveType name&gt;, PassiveType: &lt;PassiveType
    /// name&gt;, DateField: False, IsSystemEdge: False]".
    /// </summary>
    public override string ToString() {
      return "[RelationPrototype: " + (RelationPrototype != null ? RelationPrototype.ToString() : "NULL") + ", "
        + "ActiveType: " + ActiveType.ToString() + ", "
        + "PassiveType: " + PassiveType.ToString() + ", "
        + "DateField: " + DateField + ", "
        + "IsSystemEdge: " + IsSystemEdge + "]";
    }

  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RelationEdgeVO : GloballyUniqueObjectVO {
    public RelationEdgePrototypeVO RelationEdgePrototype;
    public string Active;
    public string Passive;
    public DateVO EffectDate;

    public override string ToString() {
      string ret = string.Empty;
      // The string is built piece by piece, so null Active or Passive print as nothing, while a
      // null prototype or date prints "NULL".
      ret = ret + "[ RelationEdgePrototype: " + (RelationEdgePrototype != null ? RelationEdgePrototype.ToString() : "NULL") + ", ";
      ret = ret + "Active: " + Active + ", ";
      ret = ret + "Passive: " + Passive + ", ";
      ret = ret + "EffectDate: " + (EffectDate != null ? EffectDate.ToString() : "NULL");
      ret += " ]";
      return ret;
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RelationPrototypeVO : GloballyUniqueObjectVO {
    public string ActiveName;
    public string PassiveName;
    public Boolean IsSystemRelation;

    public override string ToString() {
      // Null names print as nothing, for example "ActiveName: , PassiveName: , IsSystemRelation:
      // False".
      return "ActiveName: " + ActiveName + ", PassiveName: " + PassiveName + ", IsSystemRelation: " + IsSystemRelation;
    }
  }
}


namespace ELDETEC.GARRIZA.VO {
  public class ResourceToRoleConnectionVO {
    /// <summary>
    /// Both values are nullable, so a connection can carry either, both or neither.
    /// </summary>
    public Int32? Allow;

    public Int32? Deny;

    public RoleVO RoleInfo;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class ResourceToTaskConnectionVO {
    public string TaskName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  /// <summary>
  /// Helper type used by acl functionality to define reources for tasks and roles 
  /// </summary>
  public class ResourceVO {
    public string Name;
    public string Description;
    /// <summary>
    /// Both lists start null, so readers must check before iterating.
    /// </summary>
    public List<ResourceToRoleConnectionVO> AssignedRoles;
    public List<ResourceToTaskConnectionVO> AssignedTasks;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class RoleToResourceConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public string ResourceName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class RoleToTaskConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public string TaskName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class RoleToUserConnectionVO {
    public DateVO StartDate;

    public DateVO EndDate;

    public UserVO UserInfo;
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class RoleVO {
    public string Name;
    public string Description;
    public Enums.RoleTypes RoleType;
    /// <summary>
    /// The connection lists are not set by either constructor and stay null until assigned.
    /// </summary>
    public List<RoleToUserConnectionVO> AssignedUsers;
    public List<RoleToResourceConnectionVO> AssignedResources;
    public List<RoleToTaskConnectionVO> AssignedTasks;

    public RoleVO() {
    }

    public RoleVO(string name, string description,Enums.RoleTypes roleType) {
      Name = name;
      Description = description;
      RoleType = roleType;
    }


  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class TaskToResourceConnectionVO {
    public string ResourceName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class TaskToRoleConnectionVO {
    public Int32? Allow;

    public Int32? Deny;

    public string RoleName;
  }
}


namespace ELDETEC.GARRIZA.VO {
  /// <summary>
  /// Defines the task - while implementing acl functionality - one can use subsystem features
  /// </summary>
  public class TaskVO {
    public string Name;
    public string Description;
    public List<TaskToResourceConnectionVO> AssignedResources;
    public List<TaskToRoleConnectionVO> AssignedRoles;
  }
}


namespace ELDETEC.GARRIZA.VO {
  
  public class UserToRoleConnectionVO {
    public DateVO StartDate;

    public DateVO EndDate;

    public RoleVO RoleInfo;
  }
}


namespace ELDETEC.GARRIZA.VO {
  [Serializable]
  public class UserVO {
    /// <summary>
    /// login (used as cannonical and unique identificator of user profile)
    /// 
    /// required user property
    /// </summary>
    public string Login;

    /// <summary>
    /// password used to access workflow repository
    /// if IsAnonymous it's set to Login
    /// 
    /// required user property
    /// </summary>
    public string Password;

    /// <summary>
    /// Is such user profile active - whether user can log into workflow
    /// repository
    /// 
    /// default: false
    /// </summary>
    public bool IsActive;

    /// <summary>
    /// Is user anonymous - typs of worklfow repository users
    /// 
    /// default: false
    /// </summary>
    public bool Anonymous;

    /// <summary>
    /// Type of worklfow repostiory users
    /// </summary>
    public Enums.UserTypes UserType;

    public DateTime? PasswordModificationDate;

    /// <summary>
    /// Held as int rather than bool.
    /// </summary>
    public int ShouldChangePassword;

    public int ResetPassword;

    public ProfileVO Profile;
    public List<LoginVO> Logins;
    public List<UserToRoleConnectionVO> AssignedRoles;

    public UserVO() {
    }

    /// <summary>
    /// Only Login, Profile, IsActive, Anonymous, Password and UserType are set.
    /// PasswordModificationDate, Logins and AssignedRoles stay null, and ShouldChangePassword and
    /// ResetPassword stay 0.
    /// </summary>
    public UserVO(string firstName, string lastName, string email, string login, string password,
                  bool isActive, bool isAnonymous, Enums.UserTypes userType) {
      ProfileVO profile = new ProfileVO() {
        FirstName = firstName,
        LastName = lastName,
        Email = email
      };

      Login = login;
      Profile = profile;
      IsActive = isActive;
      Anonymous = isAnonymous;
      // For an anonymous user with login "guest" the password becomes "guest". Any other user gets
      // an empty password.
      Password = isAnonymous ? login : "";
      UserType = userType;
    }
    #region Additional Operations

    /// <summary>
    /// Logins are compared ignoring case, and GetHashCode hashes the lower-cased login to agree.
    /// A null Login throws.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj is UserVO) {
        // ToLower uses the current culture, so "Admin" and "ADMIN" compare equal. A null obj or
        // any other type gives false.
        return this.Login.ToLower() == ((UserVO)obj).Login.ToLower();
      } else return false;
    }

    public override int GetHashCode() {
      // Hashing the lower-cased login keeps equal users in the same hash bucket, so UserVO works
      // as a dictionary key or set member.
      return Login.ToLower().GetHashCode();
    }
    #endregion Additional Operations
  }
}
