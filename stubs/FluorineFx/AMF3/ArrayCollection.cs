// Stand-in for FluorineFx.AMF3.ArrayCollection (the FluorineFx library is not served): the list
// type in which the Flex client sends and receives collections.
using System.Collections.Generic;

namespace FluorineFx.AMF3
{
    public class ArrayCollection : List<object>
    {
    }
}
