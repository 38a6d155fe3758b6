// Stand-in for UnityEngine.Transform: the hierarchy of GameObjects (parent, children, root) and
// positions (local position, rotation and scale; world position through the parents).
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

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		/// <summary>The world position: the local position carried through each parent's scale, rotation and position.</summary>
		public Vector3 position => parentValue == null ? localPosition : parentValue.TransformPoint(localPosition);

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			Vector3 local = localPosition + localRotation * scaled;
			return parentValue == null ? local : parentValue.TransformPoint(local);
		}
	}
}
