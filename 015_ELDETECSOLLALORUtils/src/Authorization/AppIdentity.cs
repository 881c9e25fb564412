/*
 * A GenericIdentity that also carries a session token Guid and a stack of context strings, pushed
 * and popped in last-in, first-out order; the top entry is the current context.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace ELDETEC.SOLLALOR.Utils.Authorization
{
	[Serializable]
	public class AppIdentity : GenericIdentity
	{
		private Stack<string> _contexts;
		public Guid SessionToken { get; set; }
		public AppIdentity(string name)
			: base(name)
		{
			Initialize();
		}
		public AppIdentity(string name, Guid sessionToken)
			: base(name)
		{
			SessionToken = sessionToken;
			Initialize();
		}

		#region - Methods -

		private void Initialize()
		{
			_contexts = new Stack<string>();
		}

		/// <summary>
		/// Returns null rather than throwing when the stack is empty.
		/// </summary>
		public string PopContext()
		{
			if (_contexts.Count > 0)
			{
				return _contexts.Pop();
			}
			else
				return null;
		}

		public void ClearContexts()
		{
			_contexts.Clear();
		}

		public void PushContext(string context)
		{
			_contexts.Push(context);
		}

		public bool HasContext(string context)
		{
			return _contexts.Contains(context);
		}
		#endregion

		#region - Properties -

		/// <summary>
		/// Null when no context has been pushed; both constructors start the stack empty.
		/// </summary>
		public string CurrentContext
		{
			get
			{
				try
				{
					if (_contexts.Count > 0)
					{
						return _contexts.Peek();
					}
					return null;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		#endregion
	}
}
