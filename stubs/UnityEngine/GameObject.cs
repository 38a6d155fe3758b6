// Stand-in for UnityEngine.GameObject: active state and the components it holds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool activeSelfValue = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineHost.Register(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject => this;

		/// <summary>
		/// Any string is accepted here, while Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public bool activeSelf => activeSelfValue;

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return activeSelfValue && !isDestroyed && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfValue)
			{
				return;
			}
			bool wasActive = activeInHierarchy;
			activeSelfValue = value;
			if (!wasActive && activeInHierarchy)
			{
				Activate();
			}
			else if (wasActive && !activeInHierarchy)
			{
				Deactivate();
			}
		}

		/// <summary>Awake and OnEnable reach each behaviour of this active hierarchy not yet told.</summary>
		internal void Activate()
		{
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (Component component in components.ToArray())
			{
				(component as MonoBehaviour)?.Activate();
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Activate();
			}
		}

		internal void Deactivate()
		{
			foreach (Component component in components.ToArray())
			{
				(component as MonoBehaviour)?.Deactivate(true);
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Deactivate();
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (isDestroyed)
			{
				return null;
			}
			// Only the first type of each RequireComponent is added here, while Unity also adds
			// its second and third types.
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.m_Type0) == null)
				{
					AddComponent(required.m_Type0);
				}
			}
			var component = (Component)Activator.CreateInstance(componentType, true);
			JsonUtility.FillNullFields(component);
			component.gameObject = this;
			if (component is RectTransform rect && !(transform is RectTransform))
			{
				return ReplaceTransform(rect);
			}
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
			{
				behaviour.Activate();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component) && !component.isDestroyed)
				{
					return component;
				}
			}
			return null;
		}

		public bool TryGetComponent<T>(out T component)
		{
			component = GetComponent<T>();
			return component != null;
		}

		public T[] GetComponents<T>()
		{
			var result = new List<T>();
			GetComponents(result);
			return result.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component component in components)
			{
				if (component is T match && !component.isDestroyed)
				{
					results.Add(match);
				}
			}
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			T[] found = GetComponentsInChildren<T>(includeInactive);
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var result = new List<T>();
			GetComponentsInChildren(includeInactive, result);
			return result.ToArray();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			Collect(this, includeInactive, results);
		}

		private static void Collect<T>(GameObject go, bool includeInactive, List<T> results)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in go.components)
			{
				if (component is T match && !component.isDestroyed)
				{
					results.Add(match);
				}
			}
			foreach (Transform child in go.transform)
			{
				Collect(child.gameObject, includeInactive, results);
			}
		}

		/// <summary>The first match on this object or the nearest of its parents.</summary>
		public T GetComponentInParent<T>(bool includeInactive = false)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (includeInactive || t.gameObject.activeInHierarchy)
				{
					T found = t.gameObject.GetComponent<T>();
					if (found != null)
					{
						return found;
					}
				}
			}
			return default(T);
		}

		/// <summary>
		/// Any int is kept here, while Unity accepts only layers 0 to 31.
		/// </summary>
		public int layer { get; set; }

		/// <summary>An added RectTransform takes the place of the plain Transform, as in the engine.</summary>
		private RectTransform ReplaceTransform(RectTransform rect)
		{
			transform.HandOverTo(rect);
			components[components.IndexOf(transform)] = rect;
			transform = rect;
			return rect;
		}
	}
}
