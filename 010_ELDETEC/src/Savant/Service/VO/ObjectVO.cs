/*
 * Base for value objects, providing XML and binary serialization plus equality and cloning built
 * on it. The binary form is turned into a string by mapping each byte to one char, and Deserialize
 * maps each char back to a byte, so Serialize and Deserialize are a matched pair. Clone and Equals
 * both depend on that binary form, so every type in the object graph must be serializable.
 * GetUniqueID and CompareTo throw unless a subclass overrides them, and the nested comparer and
 * any sorting rely on those overrides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace ELDETEC.Savant.Service.VO
{
  /// <summary>
  /// Base class for most VOs, implements general methods that are useful when working with DTOs. Implements 
  /// methods to support equality checks and serialization.
  /// </summary>
  [Serializable]
  public class ObjectVO : IComparable
  {
    public String SerializeToXML()
    {
      MemoryStream ms = new MemoryStream();
      XmlSerializer ser = new XmlSerializer(GetType());

      StringBuilder sb = new StringBuilder();
      try
      {
        ser.Serialize(ms, this);
      }
      catch (Exception exc)
      {
        // XmlSerializer wraps failures in InvalidOperationException, so rethrowing the inner
        // exception hands callers the underlying cause.
        throw exc.InnerException;
      }

      ms.Seek(0, SeekOrigin.Begin);
      byte[] buf = new byte[ms.Length];
      ms.Read(buf, 0, (int)ms.Length);
      // Each byte becomes one char, so the string length equals the byte count, and
      // DeserializeFromXML reverses this char by char.
      foreach (byte b in buf)
        sb.Append((char)b);

      return sb.ToString();
    }

    /// <summary>
    /// Returns the same BinaryFormatter payload that Serialize encodes as a string.
    /// </summary>
    public byte[] SerizlizeToBytes()
    {
      MemoryStream ms = new MemoryStream();
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binSer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      binSer.Serialize(ms, this);

      ms.Seek(0, SeekOrigin.Begin);
      byte[] buf = new byte[ms.Length];
      ms.Read(buf, 0, (int)ms.Length);
      return buf;
    }

    public String Serialize()
    {
      MemoryStream ms = new MemoryStream();
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binSer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

      StringBuilder sb = new StringBuilder();
      binSer.Serialize(ms, this);

      ms.Seek(0, SeekOrigin.Begin);
      byte[] buf = new byte[ms.Length];
      ms.Read(buf, 0, (int)ms.Length);
      foreach (byte b in buf)
        sb.Append((char)b);

      return sb.ToString();
    }

    /// <summary>
    /// Expects a string produced by Serialize; the (byte) cast keeps only the low 8 bits of each
    /// char, so any char above 255 would corrupt the payload.
    /// </summary>
    public static ObjectVO Deserialize(String value)
    {
      MemoryStream ms = new MemoryStream();
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binSer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

      byte[] buf = new byte[value.Length];
      for (int i = 0; i < value.Length; i++)
        buf[i] = (byte)value[i];

      ms.Write(buf, 0, buf.Length);
      ms.Seek(0, SeekOrigin.Begin);
      ObjectVO result = (ObjectVO)binSer.Deserialize(ms);

      ms.Close();
      return result;
    }

    /// <summary>
    /// The concrete type must be supplied because XmlSerializer is built per type, and the result
    /// is cast to ObjectVO.
    /// </summary>
    public static ObjectVO DeserializeFromXML(String value, Type type)
    {
      XmlSerializer binSer = new XmlSerializer(type);
      MemoryStream ms = new MemoryStream();

      byte[] buf = new byte[value.Length];
      for (int i = 0; i < value.Length; i++)
        buf[i] = (byte)value[i];

      ms.Write(buf, 0, buf.Length);
      ms.Seek(0, SeekOrigin.Begin);
      ObjectVO result = (ObjectVO)binSer.Deserialize(ms);

      ms.Close();
      return result;
    }

    /// <summary>
    /// Throws unless overridden. ObjectVOEqualityComparer calls it for every comparison and hash.
    /// </summary>
    public virtual String GetUniqueID()
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// Funkcja używana do sortowania tablic ObjectVO.
    /// </summary>
    /// <param name="obj">
    /// objekt do porównania.
    /// </param>
    /// <returns>
    /// 0 - obiekty są sobie równe
    /// 1 - bierzący obiekt jest większy od porównywanego <paramref name="obj"/>
    /// -1 - bierzący obiekt jest mniejszy od porównywanego <paramref name="obj"/>
    /// </returns>
    public virtual int CompareTo(object obj)
    {
      // Throws unless overridden, so sorting a collection containing a subclass that does not
      // override it fails.
      throw new NotImplementedException();
    }


  

    /// <summary>
    /// Deep copy through a full binary round trip.
    /// </summary>
    public ObjectVO Clone()
    {
      return (ObjectVO)ObjectVO.Deserialize(Serialize());
    }

    public override bool Equals(object obj)
    {
      if (obj == null || GetType() != obj.GetType())
      {
        return false;
      }

      // Two objects of the same runtime type are equal when their binary serializations match byte
      // for byte.
      return Serialize() == ((ObjectVO)obj).Serialize();
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Comparer wykorzystywany do eliminacji repetycji na liście
    /// </summary>
    public class ObjectVOEqualityComparer : System.Collections.Generic.IEqualityComparer<ObjectVO>
    {
      public bool Equals(ObjectVO b1, ObjectVO b2)
      {
        // IDs are compared as strings by value, and two null IDs count as equal.
        if (b1.GetUniqueID() == b2.GetUniqueID())
          return true;
        return false;
      }

      public int GetHashCode(ObjectVO bx)
      {
        String id = bx.GetUniqueID();
        return id == null ? 0 : id.GetHashCode();
      }
    }
  }
}
