/*
 * Serializable named list of WordVO entries that make up one dictionary.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.Savant.Globals.VO.Common
{
  [Serializable]
  public class DictionaryVO
  {
    public String DictionaryName;
    public List<WordVO> DictionaryElements;
  }
}
