// Stand-in for UnityEngine.Transform: the hierarchy of GameObjects (parent, children, root) and
// their pose (position, rotation, scale; local and in the world).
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
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			parentValue?.children.Remove(this);
			parentValue = parent;
			parent?.children.Add(this);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
			}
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

		/// <summary>The pose relative to the parent.</summary>
		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>The scale in the world: the product of the scales up the hierarchy.</summary>
		public Vector3 lossyScale => parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);

		public Vector3 position
		{
			get => parentValue == null ? localPosition : parentValue.position + parentValue.rotation * Vector3.Scale(parentValue.lossyScale, localPosition);
			set
			{
				if (parentValue == null)
				{
					localPosition = value;
					return;
				}
				Vector3 local = Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position);
				Vector3 scale = parentValue.lossyScale;
				localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation
		{
			get => parentValue == null ? localRotation : parentValue.rotation * localRotation;
			set => localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value;
		}

		/// <summary>A point in this transform's space, carried through its scale, rotation and position and each parent's.</summary>
		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parentValue == null ? local : parentValue.TransformPoint(local);
		}

		/// <summary>The child at the path of names given ("a/b"), or null.</summary>
		public Transform Find(string n)
		{
			Transform found = this;
			foreach (string part in n.Split('/'))
			{
				found = found.children.Find(child => child.gameObject.name == part);
				if (found == null)
				{
					return null;
				}
			}
			return found;
		}

		/// <summary>Gives this transform's place in the hierarchy and its pose to the one replacing it.</summary>
		internal void HandOverTo(Transform replacement)
		{
			replacement.parentValue = parentValue;
			if (parentValue != null)
			{
				parentValue.children[parentValue.children.IndexOf(this)] = replacement;
			}
			foreach (Transform child in children)
			{
				child.parentValue = replacement;
			}
			replacement.children.AddRange(children);
			children.Clear();
			parentValue = null;
			replacement.localPosition = localPosition;
			replacement.localRotation = localRotation;
			replacement.localScale = localScale;
		}
	}
}
