using System.Collections.Generic;
using FluorineFx;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.GARRIZA.FlexService
{
    /// <summary>
    /// Klasė, perteikanti duomenis apie jungtis į į Savant sąsajų klases pagal tam tikrą objektą: 
    /// naudotoją, rolę, užduotį ar išteklių.
    /// </summary>
    [RemotingService("GatewayInfo")]
    public class GatewayInfo
    {
        /// <summary>
        /// Every query in this class is passed on to this backend object, created once in the
        /// constructor.
        /// </summary>
        private Savant.Security.Management.GatewayInfo _service = null;

        /// <summary>
        /// Sukuria GatewayInfo klasės objektą ir inicializuoja
        /// jungtis į Savant sąsajų klases.
        /// </summary>
        public GatewayInfo()
        {
            _service = new Savant.Security.Management.GatewayInfo();
        }

        /// <summary>
        /// Gauna visus naudotojus.
        /// </summary>
        /// <returns>Naudotojų sąrašas.</returns>
        public ICollection<UserVO> GetUsers()
        {
            return _service.GetUsers();
        }


        /// <summary>
        /// Gauna visas roles.
        /// </summary>
        /// <returns>Rolių sąrašas.</returns>
        public ICollection<RoleVO> GetRoles()
        {
            return _service.GetRoles();
        }


        /// <summary>
        /// Gauna visas užduotis.
        /// </summary>
        /// <returns>Užduočių sąrašas.</returns>
        public ICollection<TaskVO> GetTasks()
        {
            return _service.GetTasks();
        }


        /// <summary>
        /// Gauna visus išteklius.
        /// </summary>
        /// <returns>Išteklių sąrašas.</returns>
        public ICollection<ResourceVO> GetResources()
        {
            return _service.GetResources();
        }


        /// <summary>
        /// Gauna interesuojamą naudotoją su jam priskirtų rolių aktyvumo 
        /// laikotarpiais.
        /// </summary>
        /// <param name="login">Interesuojamo naudotojo prisijungimo vardas.</param>
        /// <returns>Naudotojas su jam priklausančių rolių aktyvumo laikotarpiais.</returns>
        public UserVO GetUserConnections(string login)
        {
            // The login is passed on as given; a missing or unknown login is handled by the
            // backend, not here.
            return _service.GetUserConnections(login);
        }


        /// <summary>
        /// Gauna interesuojamą rolę su jai priskirtomis užduotimis.
        /// </summary>
        /// <param name="roleName">Interesuojamos rolės pavadinimas.</param>
        /// <returns>Rolė su jai priskirtomis užduotimis.</returns>
        public RoleVO GetRoleConnections(string roleName)
        {
            return _service.GetRoleConnections(roleName);
        }


        /// <summary>
        /// Gauna interesuojamą užduotį su jai priskirtais ištekliais.
        /// </summary>
        /// <param name="taskName">Interesuojamos užduoties pavadinimas.</param>
        /// <returns>Užduotis su jai priklausančiais ištekliais.</returns>
        public TaskVO GetTaskConnections(string taskName)
        {
            return _service.GetTaskConnections(taskName);
        }
    }
}
