// Stand-in for FluorineFx's RemotingServiceAttribute and TransientAttribute (the FluorineFx
// library is not served): the marks that name a remoting service and that keep a member out of
// what is sent to the Flex client.
using System;

namespace FluorineFx
{
    /// <summary>Marks a class whose public methods the Flex client may call, under the given name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RemotingServiceAttribute : Attribute
    {
        public RemotingServiceAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Marks a field or property that is not sent to the Flex client.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class TransientAttribute : Attribute
    {
    }
}
