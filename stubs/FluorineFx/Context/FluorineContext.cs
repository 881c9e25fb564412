// Stand-in for FluorineFx.Context.FluorineContext (the FluorineFx library is not served): the
// remoting call in progress on this thread and the Flex client that made it. Outside such a call
// Current is null.
using System;

namespace FluorineFx.Context
{
    public class FluorineContext
    {
        [ThreadStatic]
        private static FluorineContext _current;

        internal FluorineContext(Client client)
        {
            Client = client;
        }

        public static FluorineContext Current
        {
            get { return _current; }
            internal set { _current = value; }
        }

        public Client Client { get; private set; }
    }

    /// <summary>A Flex client instance, known by the id the host gave it.</summary>
    public class Client
    {
        internal Client(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
