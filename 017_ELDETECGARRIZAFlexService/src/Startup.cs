using System.Collections.Generic;
using ELDETEC.Savant.Foundations.Service.VO;
using FluorineFx;

namespace ELDETEC.GARRIZA.FlexService
{
    /// <summary>
    /// Pagrindinis aplikacijos paleidimo servisas.
    /// </summary>
    [RemotingService("Startup")]
    public class Startup
    {
        /// <summary>
        /// Every query in this class is passed on to this backend object, created once in the
        /// constructor.
        /// </summary>
        private readonly Savant.Foundations.Service.Startup _service = null;

        /// <summary>
        /// Sukuria Startup klasės objektą ir inicializuoja
        /// jungtis į Savant'o sąsajų klases.
        /// </summary>
        public Startup()
        {
            _service = new Savant.Foundations.Service.Startup();
        }

        /// <summary>
        /// Gauna interesuojamą turimo liecnzijos informaciją.
        /// </summary>
        /// <returns>Turimos licenzijos informacija.</returns>
        public LicenseInfoVO GetLicenseInfo()
        {
            // The license information comes straight from the backend; nothing is cached here, so
            // each call reads it again.
            return _service.GetLicenseInfo();
        }

        /// <summary>
        /// Gauna visus pagrindinio modulio įvestus bei turimus modulius.
        /// </summary>
        /// <returns>Modulių sąrašas.</returns>
        public ICollection<ModuleInfoVO> GetModulesList()
        {
            return _service.GetModulesList();
        }

        /// <summary>
        /// Gauna interesuojamą konfiguracinį parametrą ir jo reikšmę. 
        /// </summary>
        /// <returns>Konfiguracinio parametro bei jo reikšmės rinkinys.</returns>
        public ICollection<ModuleInfoVO.Pair> GetConfigParams()
        {
            return _service.GetConfigParams();
        }
    }
}
