// Stand-in for UnityEngine.Events.UnityEventBase: keeps an event's listeners (runtime ones only; no
// persistent calls set in the inspector) and calls them in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public abstract class UnityEventBase
	{
		private readonly List<Delegate> calls = new List<Delegate>();

		private protected void AddCall(Delegate call)
		{
			calls.Add(call);
		}

		private protected void RemoveCall(Delegate call)
		{
			calls.Remove(call);
		}

		/// <summary>A copy, so a listener may add or remove listeners while the event runs.</summary>
		private protected Delegate[] Calls => calls.ToArray();

		/// <summary>Removes every runtime listener.</summary>
		public void RemoveAllListeners()
		{
			calls.Clear();
		}
	}
}
