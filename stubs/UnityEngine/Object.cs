// Stand-in for UnityEngine.Object: identity, names, the engine's fake null, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// Instantiate clones by shallow copy, unlike the engine, which copies all serialized data. A
	/// plain object clone shares every reference it holds. A component clone shares them too,
	/// except that references into the copied hierarchy point at the copies and one-dimensional
	/// arrays and List&lt;T&gt; values become its own; a nested serializable class instance stays
	/// shared with the original here. A copied GameObject takes only local position, rotation,
	/// scale, active state and tag from its source, plus a RectTransform's size and offsets.
	/// </summary>
	public class Object
	{
		private static int nextInstanceId;

		private int instanceId = Interlocked.Increment(ref nextInstanceId);

		internal bool isDestroyed;

		public virtual string name { get; set; } = string.Empty;

		public int GetInstanceID()
		{
			return instanceId;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && isDestroyed;
		}

		public override int GetHashCode()
		{
			return instanceId;
		}

		private static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.isDestroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x);
			bool yNull = IsNull(y);
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		/// <summary>Destroys the object at the end of the current frame.</summary>
		public static void Destroy(Object obj)
		{
			EngineHost.Destroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			EngineHost.DestroyNow(obj);
		}

		/// <summary>The stand-in runs one scene and never unloads it, so every object already stays.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Instantiate((Object)original, parent);
		}

		public static Object Instantiate(Object original)
		{
			return Instantiate(original, null);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			if (IsNull(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			if (original is ScriptableObject asset)
			{
				return ScriptableObject.Clone(asset);
			}
			if (!(original is GameObject) && !(original is Component))
			{
				var clone = (Object)original.MemberwiseCloneForEngine();
				clone.name = original.name + "(Clone)";
				return clone;
			}
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneHierarchy(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is Component component && !(component is Transform))
				{
					RemapReferences(component, map);
				}
			}
			copy.name = source.name + "(Clone)";
			if (parent != null)
			{
				copy.transform.SetParent(parent, false);
			}
			copy.Activate();
			return map[original];
		}

		private static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name);
			if (source.transform is RectTransform rect)
			{
				RectTransform copyRect = copy.AddComponent<RectTransform>();
				copyRect.sizeDelta = rect.sizeDelta;
				copyRect.offsetMin = rect.offsetMin;
				copyRect.offsetMax = rect.offsetMax;
			}
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			copy.activeSelfValue = source.activeSelf;
			copy.tag = source.tag;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component clone = (Component)component.MemberwiseCloneForEngine();
				clone.ResetForEngine(copy);
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (Transform child in source.transform)
			{
				CloneHierarchy(child.gameObject, map).transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		private static void RemapReferences(object target, Dictionary<Object, Object> map)
		{
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.GetValue(target) is object value && CopyValue(value, map) is var copied && copied != value)
					{
						field.SetValue(target, copied);
					}
					else if (field.GetValue(target) is Events.UnityEventBase unityEvent)
					{
						// Runtime listeners are not copied: the copy's event starts empty.
						field.SetValue(target, Activator.CreateInstance(unityEvent.GetType()));
					}
				}
			}
		}

		/// <summary>
		/// The copy's own value: a reference into the copied hierarchy points at the copy's object, and a
		/// list or array is the copy's own, its elements mapped alike.
		/// </summary>
		private static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
			{
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			}
			if (value is Array { Rank: 1 } array)
			{
				value = array.Clone();
			}
			else if (value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				value = Activator.CreateInstance(value.GetType(), value);
			}
			else
			{
				return value;
			}
			var list = (IList)value;
			for (int i = 0; i < list.Count; i++)
			{
				list[i] = CopyValue(list[i], map);
			}
			return list;
		}

		/// <summary>A shallow copy with an identity of its own, as the engine's clone.</summary>
		internal object MemberwiseCloneForEngine()
		{
			var copy = (Object)MemberwiseClone();
			copy.instanceId = Interlocked.Increment(ref nextInstanceId);
			copy.isDestroyed = false;
			return copy;
		}

		/// <summary>How the object is kept out of saving and the inspector; the stand-in saves nothing.</summary>
		public HideFlags hideFlags { get; set; }
	}
}
