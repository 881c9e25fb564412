using System;
using ELDETEC.GARRIZA.VO.Enums;


namespace ELDETEC.SOLLALOR.Utils.Exceptions
{
  /// <summary>
  /// The message is prefixed with the SYSTEM_ERROR error type and '|', so catchers can split out the
  /// category.
  /// </summary>
  public class SollalorSystemExcpetion : Exception
  {
    public SollalorSystemExcpetion(string error)
      : base(ErrorType.SYSTEM_ERROR.ToString() + "|" + error)
    { }

    public SollalorSystemExcpetion(ErrorMessage error)
      : base(ErrorType.SYSTEM_ERROR + "|" + error)
    { }
  }
}
