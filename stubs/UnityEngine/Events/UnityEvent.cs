// Stand-in for UnityEngine.Events.UnityEvent: a parameterless event with real listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public class UnityEvent
	{
		private readonly List<Action> listeners = new List<Action>();

		public void AddListener(Action call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(Action call)
		{
			listeners.Remove(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		/// <summary>Calls the listeners in the order they were added; a listener added during the call waits for the next.</summary>
		public void Invoke()
		{
			foreach (Action listener in listeners.ToArray())
			{
				listener();
			}
		}
	}
}
