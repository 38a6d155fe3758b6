// Stand-in for UnityEngine.Component and Behaviour: a part of a GameObject, and its enabled flag.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject != null ? gameObject.name : base.name;
			set
			{
				if (gameObject != null)
				{
					gameObject.name = value;
				}
			}
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(System.Type type)
		{
			return gameObject.GetComponent(type);
		}

		public bool TryGetComponent<T>(out T component)
		{
			return gameObject.TryGetComponent(out component);
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}

		public void GetComponents<T>(List<T> results)
		{
			gameObject.GetComponents(results);
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			gameObject.GetComponentsInChildren(includeInactive, results);
		}

		public T GetComponentInParent<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentInParent<T>(includeInactive);
		}

		/// <summary>Makes a clone belong to its new GameObject, as yet untold of any message.</summary>
		internal virtual void ResetForEngine(GameObject owner)
		{
			gameObject = owner;
		}
	}

	public class Behaviour : Component
	{
		private bool enabledValue = true;

		public bool enabled
		{
			get => enabledValue;
			set
			{
				if (value == enabledValue)
				{
					return;
				}
				enabledValue = value;
				OnEnabledChanged();
			}
		}

		public bool isActiveAndEnabled => enabledValue && gameObject != null && gameObject.activeInHierarchy;

		internal virtual void OnEnabledChanged()
		{
		}
	}
}
