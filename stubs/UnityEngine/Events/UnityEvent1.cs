// Stand-in for UnityEngine.Events.UnityEvent<T0>: an event with one argument and real listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public class UnityEvent<T0>
	{
		private readonly List<Action<T0>> listeners = new List<Action<T0>>();

		public void AddListener(Action<T0> call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(Action<T0> call)
		{
			listeners.Remove(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		/// <summary>Calls the listeners in the order they were added; a listener added during the call waits for the next.</summary>
		public void Invoke(T0 arg0)
		{
			foreach (Action<T0> listener in listeners.ToArray())
			{
				listener(arg0);
			}
		}
	}
}
