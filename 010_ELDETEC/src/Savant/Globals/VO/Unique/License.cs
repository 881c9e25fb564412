/*
 * Serializable license record holding owner, producer, product, user limit, dates kept as
 * universal date strings, and a stored hash. The local-date properties parse those strings on
 * every read. IsExpired compares the expiration date with the current time, and GetLicenceType
 * uses that result to pick the pre- or post-expiration type. GenerateHash XML-serializes the whole
 * object and digests it with MD5, so every serialized field feeds the result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using log4net;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.Savant.Globals.VO.Unique
{
    [Serializable]
    public class License : GloballyUniqueObjectVO
    {
        #region Fields

        /// <summary>
        /// Excluded from binary serialization; the Logger property recreates it lazily on first use
        /// after deserialization.
        /// </summary>
        [NonSerialized]
        private ILog _logger;

        public string OwnerName;

        public string OwnerNip;

        public LicenseType PreExpirationType;

        public LicenseType PostExpirationType;
        public string Product;

        public string ProducerName;

        public string ProducerNip;

        public int UserLimit;

        public string CreationUniversalDate;

        public string StartUniversalDate;

        public string ExpirationUniversalDate;

        public string Other;

        public byte[] Hash;

        private ILog Logger => _logger ?? (_logger = LogManager.GetLogger(typeof(License)));

        #endregion Fields

        #region Properties

        /// <summary>
        /// Parsed with the invariant culture on each access, so a null or malformed string throws
        /// here. XmlIgnore keeps it out of the XML output.
        /// </summary>
        [XmlIgnore]
        public DateTime CreationLocalDate => DateTime.Parse(CreationUniversalDate, System.Globalization.CultureInfo.InvariantCulture).ToLocalTime();

        [XmlIgnore]
        public DateTime StartLocalDate => DateTime.Parse(StartUniversalDate, System.Globalization.CultureInfo.InvariantCulture).ToLocalTime();

        [XmlIgnore]
        public DateTime ExpirationLocalDate => DateTime.Parse(ExpirationUniversalDate, System.Globalization.CultureInfo.InvariantCulture).ToLocalTime();

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the 16-byte MD5 digest of this instance's XML form. Hash itself is serialized,
        /// so the digest changes whenever Hash changes. Failures are logged as fatal and rethrown.
        /// </summary>
        public byte[] GenerateHash()
        {
            using (var stream = new MemoryStream())
            {
                try
                {
                    var serializer = new XmlSerializer(typeof(License));

                    serializer.Serialize(stream, this);
                    var dataFile = stream.ToArray();

                    MD5 md5 = new MD5CryptoServiceProvider();
                    var retVal = md5.ComputeHash(dataFile);

                    return retVal;
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        public bool IsExpired()
        {
            // True only when now is past the expiration date and the post-expiration type is
            // Undefined, Accepted or Warning. With any other post-expiration type it stays false
            // after the date. For example, a passed date with Warning gives true.
            return (DateTime.Now > ExpirationLocalDate) && (!(PostExpirationType != LicenseType.Undefined && PostExpirationType != LicenseType.Accepted) || (PostExpirationType == LicenseType.Warning));
        }

        public LicenseType GetLicenceType()
        {
            // An expired license reports its post-expiration type; otherwise the pre-expiration
            // type is returned.
            if (IsExpired())
                return PostExpirationType;

            return PreExpirationType;
        }

        public override string ToString()
        {
            string retVal = "";
            retVal += "License : GloballyUniqueObjectVO\r\n";
            retVal += "{\r\n";
            retVal += "    OwnerName == " + OwnerName + "\r\n";
            retVal += "    OwnerNIP == " + OwnerNip + "\r\n";
            retVal += "    PreExpirationType == " + PreExpirationType + "\r\n";
            retVal += "    PostExpirationType == " + PostExpirationType + "\r\n";
            retVal += "    Product == " + Product + "\r\n";
            retVal += "    ProducerName == " + ProducerName + "\r\n";
            retVal += "    ProducerNIP == " + ProducerNip + "\r\n";
            retVal += "    UserLimit == " + UserLimit + "\r\n";
            retVal += "    CreationUniversalDate == " + CreationUniversalDate + "\r\n";
            retVal += "    StartUniversalDate == " + StartUniversalDate + "\r\n";
            retVal += "    ExpirationUniversalDate == " + ExpirationUniversalDate + "\r\n";
            retVal += "    Other == " + Other + "\r\n";
            retVal += "    Hash == \"" + ByteArraytoString(Hash) + "\"\r\n";
            retVal += "}";

            return retVal;
        }

        #endregion Methods

        #region Static methods

        /// <summary>
        /// Writes each byte as a decimal number separated by single spaces, so {1, 255} gives "1
        /// 255". A null or empty array gives a fixed message instead.
        /// </summary>
        public static string ByteArraytoString(byte[] byteArray)
        {
            if (byteArray != null && byteArray.Length > 0)
            {
                string s = "";
                for (int i = 0; i < byteArray.Length; i++)
                {
                    s += Convert.ToString(byteArray[i]);
                    if (i < byteArray.Length - 1)
                        s += " ";
                }
                return s;
            }
            return "Empty byte array!";
        }
        #endregion
    }
}
