using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.SOLLALOR.Utils
{
    /// <summary>
    /// Zwraca aktualny typ aplikacji: SOLLALOR lub BIP
    /// </summary>
    public class CurrentApplication
    {
        /// <summary>
        /// Holds the parsed application type for the process. Null means the value has not been
        /// read yet or the last read failed.
        /// </summary>
        private static ApplicationType? _type = null;

        /// <summary>
        /// Zwraca konfigurowalną właściwość mówiącą o tym, na którym serwisie BPP uruchomiona jest limba.
        /// </summary>
        public static ApplicationType Type
        {
            get
            {
                if (_type == null)
                {
                    // The value is trimmed, then compared case-sensitively. Only "SOLLALOR" or "BIP" is
                    // accepted, so "sollalor" is rejected.
                    string typeString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.APPLICATION_TYPE_KEY).Trim();
                    if (typeString=="SOLLALOR")
                        _type = ApplicationType.SOLLALOR;
                    else 
                        if (typeString=="BIP")
                        _type = ApplicationType.BIP;
                    else {
                        // When the value is not recognized, _type stays null. Every later access
                        // reads and throws again instead of caching the failure.
                        throw new WrongApplicationTypeException( typeString );
                    }

                }
                // The cast cannot fail here: reaching this line means _type was set, either on
                // this call or on an earlier one.
                return (ApplicationType)_type;

            }
        }
    }
}
