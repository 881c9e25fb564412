// Stand-in for FluorineFx.ASObject (the FluorineFx library is not served): an untyped object sent
// by the Flex client, a string-keyed dictionary of its properties.
using System.Collections.Generic;

namespace FluorineFx
{
    public class ASObject : Dictionary<string, object>
    {
    }
}
