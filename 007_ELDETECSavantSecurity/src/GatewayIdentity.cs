/*
 * A GenericIdentity that also carries a session token Guid and a last-in-first-out stack of
 * context names. Callers push a context when entering one and pop it when leaving. CurrentContext
 * reads the top of the stack without removing it. PopContext and CurrentContext return null on an
 * empty stack instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace ELDETEC.Savant.Security
{
    [Serializable]
    public class GatewayIdentity : GenericIdentity
    {
        /// <summary>
        /// Created by Initialize, which both constructors call, so the stack is never null after
        /// construction.
        /// </summary>
        private Stack<string> contexts;
        private Guid _sessionToken;
        public Guid SessionToken
        {
            get { return _sessionToken; }
            set { _sessionToken = value; }
        }

        private void Initialize()
        {
            contexts = new Stack<string>();
        }

        public GatewayIdentity(string name) : base(name)
        {
            Initialize();
        }

        public GatewayIdentity(string name, Guid sessionToken)
            : base(name)
        {
            this.SessionToken = sessionToken;
            Initialize();
        }


        public string PopContext()
        {
            if (contexts.Count > 0)
            {
                return contexts.Pop();
            }
            else
            {
                return null;
            }
        }

        public void ClearContexts()
        {
            contexts.Clear();
        }

        public void PushContext(string context)
        {
            contexts.Push(context);
        }

        /// <summary>
        /// Searches the whole stack, not only the top entry.
        /// </summary>
        public bool HasContext(string context)
        {
            return contexts.Contains(context);
        }

        public string CurrentContext
        {
            get
            {
                try
                {
                    if (contexts.Count > 0)
                    {
                        return contexts.Peek();
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

    }
}
