using System;
using System.Text;
using System.IO.Compression;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace ELDETEC.Savant.Collections.Dictionaries
{
    [Serializable()]
    public class ComplexDictionary<TKey, TValue> : CachedDictionary<TKey, TValue>
        where TKey : IConvertible, IComparable
    {

        /// <summary>
        /// Compresses a string and returns it as a sting array of bytes
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private String Compress(String str)
        {
            MemoryStream memStream = new MemoryStream();
            // leaveOpen is true so memStream stays readable after zipStream is closed.
            DeflateStream zipStream = new DeflateStream(memStream, CompressionMode.Compress, true);
            StringBuilder str2 = new StringBuilder();


            // Each char is cast to a single byte, so only chars 0–255 come back unchanged from
            // Decompress.
            byte[] array1 = new byte[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                array1[i] = (byte)str[i];
            }
            zipStream.Write(array1, 0, array1.Length);

            // Closing flushes the last compressed block. Reading memStream before this would miss
            // data.
            zipStream.Close();
            memStream.Position = 0;
            for (int i = 0; i < memStream.Length; i++)
            {
                str2.Append((char)memStream.ReadByte());
            }

            return str2.ToString();
        }

        /// <summary>
        /// Decompresses a string into an array of bytes
        /// </summary>
        /// <param name="str">Compressed string sent from database</param>
        /// <returns></returns>
        private String Decompress(String str)
        {
            MemoryStream memStream = new MemoryStream();
            StringBuilder str2 = new StringBuilder();

            byte[] array1 = new byte[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                array1[i] = (byte)str[i];
            }
            memStream.Write(array1, 0, array1.Length);
            memStream.Position = 0;
            DeflateStream zipStream = new DeflateStream(memStream, CompressionMode.Decompress, true);

            // The data is inflated twice. StreamLength counts the output bytes, then zipStream
            // fills a buffer of exactly that size.
            int size = this.StreamLength(memStream);

            byte[] buffer = new byte[size];

            // StreamLength leaves the stream at its end.
            memStream.Position = 0;

            zipStream.Read(buffer, 0, buffer.Length);
            foreach (byte bit in buffer)
            {
                str2.Append((char)bit);
            }
            return str2.ToString();
        }

        /// <summary>
        /// Retrieves the length of a decompressed string inner stream
        /// This code is here since I could find nothing in C# that worked properly and converted back the stream into the original string
        /// </summary>
        /// <param name="stream">The compressed stream</param>
        /// <returns>The length of a decompressed stream (the original size of the string)</returns>
        private int StreamLength(MemoryStream stream)
        {
            stream.Position = 0;
            DeflateStream zipStream = new DeflateStream(stream, CompressionMode.Decompress, true);
            int size = 0;
            while (zipStream.ReadByte() != -1)
            {
                size++;
            }
            return size;
        }

        /// <summary>
        /// Decodes a serialized string into an object
        /// </summary>
        /// <typeparam name="T">The type of the decoded object</typeparam>
        /// <param name="value">The serialized string containing the object to decode</param>
        /// <returns>The deserialized object</returns>
        protected override T Decode<T>(string value)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormat = new BinaryFormatter();

            // This reverses Encode: each char 0–255 goes back to the byte it came from.
            byte[] buffer = new byte[value.Length];
            for (int count = 0; count < value.Length; count++)
            {
                buffer[count] = (byte)value[count];
            }

            memStream.Write(buffer, 0, buffer.Length);
            memStream.Seek(0, SeekOrigin.Begin);
            // Type names stored by older builds are mapped to the current assemblies before they
            // are resolved.
            binFormat.Binder = new Version1ToVersion2DeserializationBinder();
            T obj = default(T);
            obj = (T)binFormat.Deserialize(memStream);

            memStream.Close();
            return obj;
        }

        /// <summary>
        /// Encodes a serializable object into a string
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="value">The object to be encoded</param>
        /// <returns>The string containing the encoded object</returns>
        protected override string Encode<T>(T value)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormat = new BinaryFormatter();

            StringBuilder str = new StringBuilder();

            binFormat.Serialize(memStream, value);
            memStream.Seek(0, SeekOrigin.Begin);
            byte[] buffer = new byte[memStream.Length];

            memStream.Read(buffer, 0, (int)memStream.Length);

            // One char is written per serialized byte, so the string length equals the byte count.
            foreach (byte bit in buffer)
            {
                str.Append((char)bit);
            }

            return str.ToString();
        }

        #region Constructors
        public ComplexDictionary(string connectionString, string categoryName)
            : base(connectionString, categoryName)
        {

        }
        #endregion

        /// <summary>
        /// Custom deserialization binder used in order to not break back compatibility.
        /// </summary>
        private sealed class Version1ToVersion2DeserializationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type typeToDeserialize = null;

                // Any type from the old service assembly is looked up in the assembly that now
                // holds WordVO.
                if (assemblyName.Contains("ELDETEC.SOLLALOR.Service"))
                {
                    //For 1 to 01-2.1.1.y version migration
                    //Here we map the old assembly to the one currently holding ELDETEC.SOLLALOR.Service.VO.WordVO
                    //NOTE: This does not cover the case when stored type is WordVO itself. Should only happen if some listing is stored. Added to the code in case.
                    assemblyName = typeof(ELDETEC.SOLLALOR.Service.VO.WordVO).Assembly.FullName;
                }

                // This covers generic types whose argument is WordVO from the old assembly,
                // whatever its version. That argument is rewritten to the Globals assembly at a
                // fixed version.
                object version = GetVersion(typeName);
                if (typeName.Contains("[ELDETEC.SOLLALOR.Service.VO.WordVO, ELDETEC.SOLLALOR.Service, Version=" + version + ", Culture=neutral, PublicKeyToken=null]"))
                {
                    //For 2.0.0.x version
                    typeName = typeName.Replace("[ELDETEC.SOLLALOR.Service.VO.WordVO, ELDETEC.SOLLALOR.Service, Version=" + version + ", Culture=neutral, PublicKeyToken=null]", "[ELDETEC.SOLLALOR.Service.VO.WordVO, ELDETEC.Savant.Globals, Version=2.1.1.257, Culture=neutral, PublicKeyToken=null]");
                }
                typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
       
                return typeToDeserialize;
            }

            private object GetVersion(String typeName)
            {
                // This returns the text between "Version=" and the next comma, or an empty string
                // if no comma follows. If the marker is absent, start is meaningless, but the
                // Contains test in BindToType then fails, so nothing is rewritten.
                int start = typeName.IndexOf("[ELDETEC.SOLLALOR.Service.VO.WordVO, ELDETEC.SOLLALOR.Service, Version=") + "[ELDETEC.SOLLALOR.Service.VO.WordVO, ELDETEC.SOLLALOR.Service, Version=".Length;
                int end = start;

                for (int i = start; i < typeName.Length; i++)
                {
                    if (typeName[i] == ',')
                    {
                        end = i;
                        break;
                    }
                }

                if (start < typeName.Length)
                    return typeName.Substring(start, end - start);
                else
                    return "";
            }
        }
    }

}
