using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Warstwa technologiczna aplikacji nie zna struktury grup użytkowników ani ich ról.
    /// Grupy użytkowników proszą o dostęp do poszczególnych funkcji lub zasobów 
    /// warstwy technologicznej aplikacji. Warstwa ta zwraca  wtedy dostęp odmowny, 
    /// jeżeli dostęp jest zabroniony lub odwołanie do kniecznego grupowania użytkowników,
    /// jeżeli brak zakazu lub nakazu. Natomiast nie zakazany lub nie nakazany dostęp,
    /// warstwa ta przyznaje.
    /// Obiekt tej klasy służy do porównania grupy prosżącej o dostęp (Group) 
    /// z grupami użytkownika (Rola i Nazwa użytkownika - User).
    /// </summary>
    [Serializable()]
    public class AccessVO : ObjectVO
    {
        /// <summary>
        /// Nazwa grupa prosząca o dostęp.
        /// </summary>
        public string Group;
        /// <summary>
        /// Nadawane prawa (mogą być łączone)
        /// </summary>
        public Enums.AccessType Allow;
        /// <summary>
        /// Odbierane prawa (mogą być łączone)
        /// </summary>
        public Enums.AccessType Deny;

        /// <summary>
        /// Rola, jesli ustawiona to ma byc rozpatrywane dane uprawnienie.
        /// Moze byc nullowane.
        /// </summary>
        public RoleVO Role;

        /// <summary>
        /// Uzytkownik, jesli ustawiony to ma byc rozpatrywany wpis
        /// Moze byc nullowone.
        /// </summary>
        public UserVO User;

        /// <summary>
        /// The unique ID is only the group name. Two entries for the same group therefore count as
        /// one in ObjectVOEqualityComparer, even when their Role, User, Allow or Deny differ.
        /// </summary>
        public override string GetUniqueID()
        {
            return Group;
        }

        /// <summary>
        /// Ordering is by Group alone, so a null Group here throws. Any argument that is not an
        /// AccessVO, null included, compares as 0, the same as an equal one.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is AccessVO)
            {
                return Group.CompareTo(((AccessVO)obj).Group);
            }
            else return 0;
        }

    }
}
