/*
 * Holds the settings of one module as plain settable properties: license and enabled flags, its
 * addresses, title, description and two parameter lists.
 */
using System;
using ELDETEC.GARRIZA.VO.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Savant.Foundations.Service.VO {
  public class ModuleInfoVO {
    /// <summary>
    /// A key and value pair, as used by Parameters.
    /// </summary>
    public class Pair {
      public string Key;
      public string Value;
    }
    public bool License { get; set; }
    public bool Enabled { get; set; }

    public string ModuleURL { get; set; }

    public string IconURL { get; set; }

    public string ImageURL { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public List<Pair> Parameters { get; set; }

    public List<string> UrlParameters { get; set; }
  }
}
