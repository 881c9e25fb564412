using System;
using FluorineFx;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
  /// <summary>
  /// Value must hold a serializable object, because ObjectVO equality and Clone binary-serialize
  /// the whole instance.
  /// </summary>
  [Serializable]
  public class DefinedFieldVO : ObjectVO
  {
     public AssignedDefinedFieldPrototypeVO AssignedDefinedField;
     public Object Value; //DOCX => inaczej interpretuję wartości DefinedFieldVO.Value w bazie docelowej (fossa),  
  } // a inaczej będą je interpretował ktoś pracujący na NTQ. Tu się przyjęło że Value jest typu Object, ale nie
} //wiemy tak na prawdę jakiego.
