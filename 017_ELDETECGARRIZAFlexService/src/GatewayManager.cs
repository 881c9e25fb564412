using FluorineFx;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.GARRIZA.FlexService
{
    /// <summary>
    /// Klasė, atsakindga už saugos vadybos modulyje atliekamus valdymo 
    /// lygmens veiksmus su naudotojais, rolėmis bei jų sąsajomis.
    /// </summary>
    [RemotingService("GatewayManager")]
    public class GatewayManager
    {
        /// <summary>
        /// Every change in this class is passed on to this backend object, created once in the
        /// constructor.
        /// </summary>
        private Savant.Security.Management.GatewayManager _service = null;

        /// <summary>
        /// Sukuria GatewayManager klasės objektą ir inicializuoja 
        /// jungtis į Savant sąsajų klases.
        /// </summary>
        public GatewayManager()
        {
            _service = new Savant.Security.Management.GatewayManager();
        }


        /// <summary>
        /// Pašalina interesuojamą naudotoją ir visas jo sąsajas su rolėmis.
        /// </summary>
        /// <param name="user">Interesuojamo naudotojo informacija.</param>
        /// <returns>Naudotojo pašalinimo sėkmės arba nesėkmės statusas.</returns>
        public bool RemoveUser(UserVO user)
        {
            // The result is the backend's success flag; this wrapper throws nothing of its own and
            // retries nothing.
            return _service.RemoveUser(user);
        }


        /// <summary>
        /// Atnaujina turimą naudotojo informaciją būsenoje.
        /// </summary>
        /// <param name="user">Atnaujinta naudotojo informacija.</param>
        /// <returns>Naudotojo atnaujinimo sėkmės arba nesėkmės statusas.</returns>
        public bool SaveUser(UserVO user)
        {
            return _service.SaveUser(user);
        }


        /// <summary>
        /// Prideda į būseną naują rolę su jos rolės grupe.
        /// </summary>
        /// <param name="name">Naujos rolės pavadinimas.</param>
        /// <param name="description">Naujos rolės aprašymas.</param>
        /// <returns>Rolės pridėjimo sėkmės arba nesėkmės statusas.</returns>
        public bool AddRole(string name, string description)
        {
            return _service.AddRole(name, description);
        }


        /// <summary>
        /// Pašalina interesuojamą rolę ir visas jos sąsajas su naudotojais bei 
        /// užduotimis.
        /// </summary>
        /// <param name="roleName">Interesuojamos rolės pavadinimas.</param>
        /// <returns>Rolės pašalinimo sėkmės arba nesėkmės statusas.</returns>
        public bool RemoveRole(string roleName)
        {
            return _service.RemoveRole(roleName);
        }


        /// <summary>
        /// Atnaujina turimą rolę būsenoje, keisdamas jos pavadinimą.
        /// </summary>
        /// <param name="oldName">Senas rolės pavadinimas.</param>
        /// <param name="newName">Naujas rolės pavadinimas.</param>
        /// <param name="newDescription">Naujas rolės aprašymas.</param>
        /// <returns>Rolės atnaujinimo sėkmės arba nesėkmės statusas.</returns>
        public bool EditRole(string oldName, string newName, string newDescription)
        {
            // Old and new names travel together so the backend can find the role by its old name
            // while renaming it.
            return _service.EditRole(oldName, newName, newDescription);
        }


        /// <summary>
        /// Prideda į būseną naują naudotoją su nurodyta informacija.
        /// </summary>
        /// <param name="user">Naujo naudotojo informacija.</param>
        /// <returns>Naudotojo pridėjimo sėkmės arba nesėkmės statusas.</returns>
        public bool AddUser(UserVO user)
        {
            return _service.AddUser(user);
        }


        /// <summary>
        /// Priskiria naudotojui naują rolę su nurodytu jos aktyvumo laikotarpiu.
        /// </summary>
        /// <param name="userLogin">Priskiriamo naudotojo prisijungimo vardas.</param>
        /// <param name="roleName">Priskiriamos rolės pavadinimas.</param>
        /// <param name="startDate">Priskiriamos rolės aktyvumo pradžia.</param>
        /// <param name="endDate">Priskiriamos rolės aktyvumo pabaiga.</param>
        /// <returns>Naudotojo su rolės priskyrimo sėkmės arba nesėkmės statusas.</returns>
        public bool AssignRoleToUser(string userLogin, string roleName, DateVO startDate, DateVO endDate)
        {
            // Start and end dates are passed on unchecked; whether an end before the start is
            // refused is up to the backend.
            return _service.AssignRoleToUser(userLogin, roleName, startDate, endDate);
        }


        /// <summary>
        /// Nustato naudotojui priskirtos rolės aktyvumo laikotarpį.
        /// </summary>
        /// <param name="userLogin">Naudotojo, kuriam priklauso keičiama rolė, prisijungimo vardas.</param>
        /// <param name="roleName">Rolės, kurios aktyvumo laikotarpį norima modifikuoti, pavadinimas.</param>
        /// <param name="startDate">Priskiriamos rolės aktyvumo pradžia.</param>
        /// <param name="endDate">Priskiriamos rolės aktyvumo pabaiga.</param>
        /// <returns>Naudotojui priskirtos rolės aktyvumo laikotarpio nustatymo sėkmės arba nesėkmės statusas.</returns>
        public bool SetRoleTimeFrame(string userLogin, string roleName, DateVO startDate, DateVO endDate)
        {
            // Changes the period of a role the user already holds, unlike AssignRoleToUser, which
            // adds a new link.
            return _service.SetRoleTimeFrame(userLogin, roleName, startDate, endDate);
        }


        /// <summary>
        /// Panaikina naudotojui priskirtą rolę.
        /// </summary>
        /// <param name="userLogin">Naudotojo, kuriam priklauso atšaukiama rolė, prisijungimo vardas.</param>
        /// <param name="roleName">Atšaukiamos rolės pavadinimas.</param>
        /// <returns>Anaudotojo panaikinimo sėkmės arba nesėkmės statusas.</returns>
        public bool UnassignRoleFromUser(string userLogin, string roleName)
        {
            return _service.UnassignRoleFromUser(userLogin, roleName);
        }
    }
}
