using System;
using FluorineFx;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Service.VO
{
  /// <summary>
  /// Reprezentuje typ dokumentu.
  /// </summary>
  [Serializable]
  public class MetaDocumentTypeVO
  {
    public MetaDocumentType PrimaryType;
    public string SecondaryType;
    /// <summary>
    /// Defaults to 0, unlike KindVO, whose unset marker is int.MinValue.
    /// </summary>
    public int Priority = 0;

    public MetaDocumentTypeVO() { }

    /// <summary>
    /// Konstruktor inicalizujący wszystkie wartości składowe.
    /// </summary>
    public MetaDocumentTypeVO(MetaDocumentType primaryType, string secondaryType, int priority)
    {
      this.PrimaryType = primaryType;
      this.SecondaryType = secondaryType;
      this.Priority = priority;
    }

    /// <summary>
    /// Konstruktor inicalizujący pierwszą i drugą składową wartościami parametrów wejściowych.
    /// </summary>
    public MetaDocumentTypeVO(MetaDocumentType primaryType, string secondaryType)
    {
      this.PrimaryType = primaryType;
      this.SecondaryType = secondaryType;
    }

    /// <summary>
    /// Konstruktor inicalizujący pierwszą składową wartością parametru wejściowego.
    /// </summary>
    public MetaDocumentTypeVO(MetaDocumentType primaryType)
    {
      this.PrimaryType = primaryType;
    }

    /// <summary>
    /// Konstruktor inicalizujący pierwszą i drugą składową wartościami parametrów wejściowych.
    /// </summary>
    public MetaDocumentTypeVO(Int32 primaryType, string secondaryType)
    {
      // The int is cast without checking, so a value outside the defined MetaDocumentType members
      // is kept as it is.
      this.PrimaryType = (MetaDocumentType)primaryType;
      this.SecondaryType = secondaryType;
    }

    /// <summary>
    /// Konstruktor inicalizujący pierwszą składową wartością parametru wejściowego.
    /// </summary>
    public MetaDocumentTypeVO(Int32 primaryType)
    {
      this.PrimaryType = (MetaDocumentType)primaryType;
    }

    /// <summary>
    /// Equality uses PrimaryType and SecondaryType only. Priority is ignored, so types that differ
    /// only in priority are equal and hash alike.
    /// </summary>
    public static bool operator ==(MetaDocumentTypeVO item1, MetaDocumentTypeVO item2)
    {
      if (System.Object.ReferenceEquals(item1, item2))
        return true;

      // The casts to Object make these null tests use reference comparison instead of calling this
      // operator again.
      if ((Object)item1 == null || (Object)item2 == null)
        return false;

      return item1.PrimaryType == item2.PrimaryType && item1.SecondaryType == item2.SecondaryType;
    }

    public static bool operator !=(MetaDocumentTypeVO item1, MetaDocumentTypeVO item2)
    {
      return !(item1 == item2);
    }

    public override int GetHashCode()
    {
      // Kept consistent with ==: it uses the same two fields, and a null SecondaryType contributes
      // 0.
      return PrimaryType.GetHashCode() ^ (SecondaryType == null ? 0 : SecondaryType.GetHashCode());
    }

    public override bool Equals(object obj)
    {
      // Null or another type gives false. Otherwise it goes through the == operator above.
      if (obj is MetaDocumentTypeVO)
        return this == (MetaDocumentTypeVO)obj;
      else
        return false;
    }

    public override string ToString()
    {
      return "[ PrimaryType = " + PrimaryType + ", SecondaryType = " + SecondaryType + ", Priority = " + Priority + " ]";
    }
  }
}
