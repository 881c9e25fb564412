// Stand-in for Pwp.Utils.Configuration.BaseConfiguration from the outside library Pwp.Utils,
// which is not served. Only the member the code calls: BinPath, the folder the running
// application loads its assemblies from (its bin folder in a web application).
using System;
using System.IO;

namespace Pwp.Utils.Configuration
{
    public static class BaseConfiguration
    {
        public static string BinPath
        {
            get
            {
                AppDomain domain = AppDomain.CurrentDomain;
                return Path.Combine(domain.BaseDirectory, domain.RelativeSearchPath ?? string.Empty);
            }
        }
    }
}
