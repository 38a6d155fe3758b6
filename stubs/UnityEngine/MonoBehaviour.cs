// Stand-in for UnityEngine.MonoBehaviour: the engine's messages (found by reflection, private ones
// too) and coroutines.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// The flags send Awake once per instance and pair each OnDisable with an earlier OnEnable;
	/// ResetForEngine clears them, so a clone can be sent Awake again.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		internal bool onEnableSent;

		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				EngineHost.Send(this, "Awake");
			}
			if (enabled && !onEnableSent && !isDestroyed && gameObject.activeInHierarchy)
			{
				onEnableSent = true;
				EngineHost.Send(this, "OnEnable");
			}
		}

		internal void Deactivate(bool stopCoroutines)
		{
			if (onEnableSent)
			{
				onEnableSent = false;
				EngineHost.Send(this, "OnDisable");
			}
			if (stopCoroutines)
			{
				StopAllCoroutines();
			}
		}

		internal override void OnEnabledChanged()
		{
			if (!enabled)
			{
				Deactivate(false);
			}
			else if (awoken)
			{
				Activate();
			}
		}

		internal override void ResetForEngine(GameObject owner)
		{
			base.ResetForEngine(owner);
			awoken = false;
			started = false;
			onEnableSent = false;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return EngineHost.StartCoroutine(this, routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			EngineHost.StopCoroutines(this, c => c == routine);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			EngineHost.StopCoroutines(this, c => c.routine == routine);
		}

		public void StopAllCoroutines()
		{
			EngineHost.StopCoroutines(this, c => true);
		}
	}
}
