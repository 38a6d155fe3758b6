// Stand-in for UnityEngine.Transform: the hierarchy of GameObjects (parent, children, root).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		private readonly List<Transform> children = new List<Transform>();

		private Transform parentValue;

		internal Transform()
		{
		}

		public Transform parent
		{
			get => parentValue;
			set => SetParent(value);
		}

		public Transform root => parentValue == null ? this : parentValue.root;

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == parentValue)
			{
				return;
			}
			bool wasActive = gameObject.activeInHierarchy;
			parentValue?.children.Remove(this);
			parentValue = parent;
			parent?.children.Add(this);
			bool isActive = gameObject.activeInHierarchy;
			if (!wasActive && isActive)
			{
				gameObject.Activate();
			}
			else if (wasActive && !isActive)
			{
				gameObject.Deactivate();
			}
		}

		internal void DetachChild(Transform child)
		{
			children.Remove(child);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
