/*
 * Describes a product license: owner and producer data, a user limit, the license type before and
 * after expiry, and creation, start and expiry moments stored as universal-time strings. The
 * local-time properties parse those strings. IsExpired and GetLicenceType pick the type from the
 * current time, and GenerateHash digests the XML form of the whole object with MD5.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;

namespace ELDETEC.GARRIZA.VO
{
    [Serializable]
    public class LicenseVO : GloballyUniqueObjectVO
    {
        
        public String OwnerName;
        public String OwnerNIP;

        public Enums.LicenseType PreExpirationType;
        public Enums.LicenseType PostExpirationType;

        public String Product;
        public String ProducerName;
        public String ProducerNIP;

        public Int32 UserLimit;

        public String CreationUniversalDate;
        public String StartUniversalDate;
        public String ExpirationUniversalDate;

        public String Other;
        
        /// <summary>
        /// Each date property parses its string with the invariant culture on every read, then
        /// converts it to local time. A string without zone information parses as Unspecified,
        /// which ToLocalTime treats as UTC. Null or malformed text makes DateTime.Parse throw.
        /// </summary>
        [XmlIgnore]
        public DateTime CreationLocalDate
        {
            get { return DateTime.Parse(this.CreationUniversalDate, CultureInfo.InvariantCulture).ToLocalTime(); }
        }
        [XmlIgnore]
        public DateTime StartLocalDate
        {
            get { return DateTime.Parse(this.StartUniversalDate, CultureInfo.InvariantCulture).ToLocalTime(); }
        }
        [XmlIgnore]
        public DateTime ExpirationLocalDate
        {
            get { return DateTime.Parse(this.ExpirationUniversalDate, CultureInfo.InvariantCulture).ToLocalTime(); }
        }

        /// <summary>
        /// Hash is serialized like any other public field, so GenerateHash gives different bytes
        /// when Hash is null than after a digest has been stored in it.
        /// </summary>
        public byte[] Hash;

        public byte[] GenerateHash()
        {
            byte[] buffer;
            // The digest covers everything XmlSerializer writes, so renaming, adding or reordering
            // public fields changes the hash of otherwise equal data. The result is always 16
            // bytes.
            XmlSerializer formatter = new XmlSerializer(typeof(LicenseVO));
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, this);

                buffer = stream.ToArray();
            }

            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] encryptedbuffer = md5.ComputeHash(buffer);
            return encryptedbuffer;
        }

        /// <summary>
        /// True only when the current time is strictly later; at the exact expiry instant the
        /// license is not yet expired.
        /// </summary>
        public bool IsExpired()
        {
            return DateTime.Now > this.ExpirationLocalDate;
        }

        /// <summary>
        /// Expiry is re-evaluated on each call, so a held object switches from PreExpirationType to
        /// PostExpirationType once the expiry passes.
        /// </summary>
        public Enums.LicenseType GetLicenceType()
        {
            if (IsExpired())
            {
                return PostExpirationType;
            }
            else
            {
                return PreExpirationType;
            }
        }

        public override string ToString()
        {
            String str = "";
            str += "License : GloballyUniqueObjectVO\r\n";
            str += "{\r\n";
            str += "    OwnerName == " + this.OwnerName + "\r\n";
            str += "    OwnerNIP == " + this.OwnerNIP + "\r\n";
            str += "    PreExpirationType == " + this.PreExpirationType + "\r\n";
            str += "    PostExpirationType == " + this.PostExpirationType + "\r\n";
            str += "    Product == " + this.Product + "\r\n";
            str += "    ProducerName == " + this.ProducerName + "\r\n";
            str += "    ProducerNIP == " + this.ProducerNIP + "\r\n";
            str += "    UserLimit == " + this.UserLimit + "\r\n";
            str += "    CreationUniversalDate == " + this.CreationUniversalDate + "\r\n";
            str += "    StartUniversalDate == " + this.StartUniversalDate + "\r\n";
            str += "    ExpirationUniversalDate == " + this.ExpirationUniversalDate + "\r\n";
            str += "    Other == " + this.Other + "\r\n";
            str += "    Hash == \"" + byteArraytoString(this.Hash) + "\"\r\n";
            
            str+= "}";

            return str;
        }
        /// <summary>
        /// Writes each byte in decimal, separated by single spaces: {1, 16, 255} gives "1 16 255".
        /// Null and zero-length arrays both give "Empty byte array!".
        /// </summary>
        public static string byteArraytoString(byte[] byteArray)
        {
            if (byteArray != null && byteArray.Length > 0)
            {
                string str = "";
                for (int i = 0; i < byteArray.Length; i++)
                {
                    str += Convert.ToString((byte)byteArray[i]);
                    if (i < byteArray.Length - 1)
                        str += " ";
                }
                return str;
            }
            else
                return "Empty byte array!";
        }
    }
}
