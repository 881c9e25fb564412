/*
 * Base class for value objects. It adds binary and XML serialization to and from strings, a clone
 * made by a serialization round trip, and equality by comparing serialized bytes. The string forms
 * map each byte to one char, and the matching Deserialize methods map each char back to one byte,
 * so only strings made by these methods round-trip. GetUniqueID and CompareTo throw unless a
 * subclass overrides them. The nested comparer relies on GetUniqueID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Obiekt VO (Value Object) - podstawowy typ VO udostępniający 
    /// mechanizmy serializacji oraz konieczne do serwowania obiektów
    /// przez serwer RPC.
    /// </summary>
    [Serializable()]
    public class ObjectVO: IComparable
    {
        public string SerializeToXML()
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            StringBuilder stringBuilder = new StringBuilder();

            try
            {
                // A failure is rethrown as the serializer's InnerException, not as the wrapping
                // exception.
                xmlSerializer.Serialize(ms, this);
            }
            catch (Exception e)
            {
                throw e.InnerException;
            }
            // Czyta z początku strumienia.
            ms.Seek(0, SeekOrigin.Begin);
            byte[] buffer = new byte[ms.Length];
            ms.Read(buffer, 0, (int)ms.Length);
            // Each UTF-8 output byte becomes one char, so a non-ASCII character shows up as
            // several chars. DeserializeFromXML reverses this mapping.
            foreach (byte b in buffer)
                stringBuilder.Append((char)b);
            return stringBuilder.ToString();
        }



        /// <summary>
        /// Returns the raw BinaryFormatter bytes of this object. Every type reachable from it must
        /// be marked Serializable.
        /// </summary>
        public byte[] SerizlizeToBytes()
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            StringBuilder stringBuilder = new StringBuilder();

            // Serializacja do pamięci.
            binaryFormatter.Serialize(memoryStream, this);
            // Czyta z początku strumienia.
            memoryStream.Seek(0, SeekOrigin.Begin);
            byte[] buffer = new byte[memoryStream.Length];
            memoryStream.Read(buffer, 0, (int)memoryStream.Length);
           
            return buffer;
        }


        /// <summary>
        /// Zapisuje obiekt w postaci jako sekwencja bajtow w formacie stringa.
        /// </summary>
        public string Serialize()
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            StringBuilder stringBuilder = new StringBuilder();

            // Serializacja do pamięci.
            binaryFormatter.Serialize(memoryStream, this);            
            // Czyta z początku strumienia.
            memoryStream.Seek(0, SeekOrigin.Begin);
            byte[] buffer = new byte[ memoryStream.Length ];
            memoryStream.Read(buffer, 0, (int)memoryStream.Length);

            // Every byte is 0–255 and becomes one char with the same code, so the string length
            // equals the byte count.
            foreach( byte b in buffer )
                stringBuilder.Append((char)b);

            return stringBuilder.ToString();
        }

        
        /// <summary>
        /// Odczytuje obiekt z postaci stringa, który został wcześniej
        /// utworzony za pomocą Serialize().
        /// </summary>
        public static ObjectVO Deserialize(string value)
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();

            // deserializacja.
            byte[] buffer = new byte[ value.Length ];
            // The cast keeps only the low eight bits of each char, which holds the original byte
            // when the string came from Serialize.
            for( int i = 0; i < value.Length; i++)
                buffer[i] = (byte)value[i];

            memoryStream.Write(buffer, 0, buffer.Length);
            memoryStream.Seek(0, SeekOrigin.Begin);
            ObjectVO result = (ObjectVO)binaryFormatter.Deserialize(memoryStream);

            memoryStream.Close();
            return result;
        }


        public static ObjectVO DeserializeFromXML(string value, Type type)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);
            MemoryStream ms = new MemoryStream();

            // deserializacja.
            byte[] buffer = new byte[value.Length];
            for (int i = 0; i < value.Length; i++)
                buffer[i] = (byte)value[i];

            ms.Write(buffer, 0, buffer.Length);
            ms.Seek(0, SeekOrigin.Begin);
            ObjectVO result = (ObjectVO)xmlSerializer.Deserialize(ms);

            ms.Close();
            return result;
        }

        /// <summary>
        /// Subclasses that take part in ObjectVOEqualityComparer must override this. Here AccessVO
        /// returns Group and GloballyUniqueObjectVO returns the type name joined with its Guid.
        /// </summary>
        public virtual string GetUniqueID()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Metoda sluzaca do klonowania obiektow.
        /// </summary>
        public ObjectVO Clone()
        {
            // A deep copy made by a binary round trip, so every referenced object is duplicated
            // and no references are shared with the source.
            return Deserialize(Serialize());
        }

        
        public override bool Equals(object obj)
        { 
            // Two objects are equal when they have exactly the same runtime type and identical
            // binary serializations, so all serialized fields count, including nested objects.
            if (obj == null || GetType() != obj.GetType()) return false;
            
            return this.Serialize() == ((ObjectVO)obj).Serialize();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Subclasses supply ordering; for example, AccessVO compares by Group and DateVO by its
        /// fields.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            throw new NotSupportedException(); 
        }

        public class ObjectVOEqualityComparer : IEqualityComparer<ObjectVO>
        {

            #region IEqualityComparer<ObjectVO> Members

            public bool Equals(ObjectVO b1, ObjectVO b2)
            {
                // Identity here means the same GetUniqueID string, so two objects with different
                // field values but the same ID count as equal.
                if (b1.GetUniqueID() == b2.GetUniqueID())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public int GetHashCode(ObjectVO bx)
            {
                string id = bx.GetUniqueID();
                // A null ID hashes to 0, which fits Equals, since two null IDs compare as equal.
                return id == null ? 0 : id.GetHashCode();
            }

            #endregion
        }
    }
}
