/*
 * Loads a license XML file, deserializes it into T and returns it only if its embedded DSA
 * signature verifies against the public key held in PUBLIC_KEY. The signature is taken from Hash,
 * Hash is cleared, and GenerateHash is rerun, so the signed bytes must be those of the license
 * without its signature. An empty file or a signature mismatch is logged and ends in one generic
 * exception.
 */
using System.IO;
using System.Security.Cryptography;

using log4net;

using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.Savant.Globals.VO;
using ELDETEC.Savant.Service.VO;
using System;

namespace ELDETEC.Savant.LicenseReader {
	/// <summary>
	/// Класс для чтения и проверки лицензионного файла
	/// </summary>
	public static class Reader<T> where T : License {
		/// <summary>
		/// Имя файла лицензии
		/// </summary>
		public const string LICENSE_FILE_NAME = "license.xml";

		private static ILog _logger;
		/// <summary>
		/// Created on first use; each closed type Reader&lt;T&gt; holds its own logger.
		/// </summary>
		private static ILog Logger { get { return _logger ?? (_logger = LogManager.GetLogger(typeof(Reader<T>))); } }

		/// <summary>
		/// Получить лицензию из заданного пути
		/// </summary>
		public static T GetLicense(string path) {
			var dsa = new DSACryptoServiceProvider();
			dsa.FromXmlString(PUBLIC_KEY);

			string license = string.Empty;
			using (var reader = File.OpenText(path)) {
				license = reader.ReadToEnd();
            }

			if (!string.IsNullOrEmpty(license)) {
				var deserialized = (T)ObjectVO.DeserializeFromXML(license, typeof(T));

				var signature = deserialized.Hash;
				// Clearing Hash before hashing reproduces the state that was signed; the returned
				// license keeps Hash as null.
				deserialized.Hash = null;

				var toCheck = deserialized.GenerateHash();

				// VerifyData hashes toCheck itself (SHA-1 for this provider) and compares against
				// the signature.
				var isCorrect = dsa.VerifyData(toCheck, signature);
				if (isCorrect) return deserialized;
			}
			Logger.Error("Error: license file is damaged");
			throw new Exception("Error: license file is damaged");
		}

		private static string ByteArrayToString(byte[] byteArray) {
			if (byteArray == null)
				return "Byte Array == null";

			if (byteArray.Length <= 0)
				return "Byte Array Lenght == 0";

			string a = "Byte Array == { ";
			// Bytes {1, 2} give "Byte Array == { 1, 2 }".
			for (int i = 0; i < byteArray.Length; i++)
				if (i >= byteArray.Length - 1)
					a += Convert.ToString(byteArray[i]);
				else
					a += Convert.ToString(byteArray[i]) + ", ";

			return a + " }";
		}

		/// <summary>
		/// Read on every GetLicense call.
		/// </summary>
		public static string PUBLIC_KEY = "<DSAKeyValue><P>zJWoq6U4ESL2ma1pFA7EG2AFixIncnPEdphYpQIDOOkbjO1OO8r8t8MbPD1LoTtubPcQxxhsWChnttmNGklPKZLN1CSiWaevl23wB+GGalTPxvFSFPrSbFvat+Si/gVQYVQ9ZZwZbEHD2f6P16wWaM99/E8XV+oSR9b8dbQ1KVk=</P><Q>5PUgq0ETRlCE3CTXiNUAa8VSlx0=</Q><G>EZBjY28rqZeKJYNmvC1Wv8rLCX/em+rgO6hVTJAQXFWJlhRhuM2gq9MRBetsFSD1a3z9ZljtV86sWI4iMNZFbvjq+p7Af1Yg9vnqEOHQYbFvPzelAu6vuvuK+J8sRUwYLYUqSOL/AJ0iAAV3QLc/baWsIxk+dCLcITBRk3EHNGo=</G><Y>td/AMq2JWXETNO8ltspwxH7YK9vvenc3onl1hrvexUl59BlH9XD/xOyNhHOzTSw0Odi03KH7ipRuKDkITbVVz3oOX2s68Z6qJS47KdRtu+MUwedbr3kzl3yf97edIpSlgzsFwGo7+8bPSfxfz3VQupvEewMwtMS0tCSjXooMc0k=</Y><J>5L+UW7kC5Dgco0UxoqV0H78T/RnBKin/iTv7F80xjencLxl37B3Gsf933nFKF5mfswb4JOoWpsJZcHPEoB2/RILtxkSEsYOsLDpldeoBm/WLInps8xNmCOOmXlleE/uzAUntwPbToGx1apc4</J><Seed>V03e9MGIqRq4hQmdQCOrhTtFZHg=</Seed><PgenCounter>AQE=</PgenCounter></DSAKeyValue>";
	}
}
