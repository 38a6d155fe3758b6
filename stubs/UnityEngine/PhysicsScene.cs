// Stand-in for UnityEngine.PhysicsScene: the queries of a scene's own physics, over the enabled box
// colliders of the active objects moved into that scene. Boxes are taken axis-aligned (the
// transform's position and lossy scale; rotation is not applied). Simulate moves nothing: there are
// no bodies.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct PhysicsScene
	{
		private readonly int m_Handle;

		internal PhysicsScene(int handle)
		{
			m_Handle = handle;
		}

		public bool IsValid() => m_Handle != 0;

		public void Simulate(float step)
		{
		}

		private IEnumerable<(BoxCollider Collider, Vector3 Min, Vector3 Max)> Boxes()
		{
			foreach (GameObject go in SceneManager.ObjectsIn(m_Handle))
			{
				foreach (BoxCollider box in go.GetComponentsInChildren<BoxCollider>())
				{
					if (box.enabled && box.gameObject.activeInHierarchy)
					{
						Vector3 scale = box.transform.lossyScale;
						Vector3 center = box.transform.position + Vector3.Scale(box.center, scale);
						Vector3 half = Vector3.Scale(box.size, scale) * 0.5f;
						half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
						yield return (box, center - half, center + half);
					}
				}
			}
		}

		/// <summary>Fills results with the colliders overlapping the box (at most its length); returns how many.</summary>
		public int OverlapBox(Vector3 center, Vector3 halfExtents, Collider[] results, Quaternion orientation, int layerMask = -1)
		{
			int count = 0;
			Vector3 min = center - halfExtents;
			Vector3 max = center + halfExtents;
			foreach (var box in Boxes())
			{
				if (count < results.Length && box.Min.x <= max.x && box.Max.x >= min.x && box.Min.y <= max.y && box.Max.y >= min.y && box.Min.z <= max.z && box.Max.z >= min.z)
				{
					results[count++] = box.Collider;
				}
			}
			return count;
		}

		/// <summary>Fills raycastHits with the colliders the ray enters within maxDistance (at most its length).</summary>
		public int Raycast(Vector3 origin, Vector3 direction, RaycastHit[] raycastHits, float maxDistance = float.PositiveInfinity, int layerMask = -1)
		{
			int count = 0;
			Vector3 dir = direction.normalized;
			foreach (var box in Boxes())
			{
				float near = 0f, far = maxDistance;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float o = origin[axis], d = dir[axis];
					if (Math.Abs(d) < 1e-8f)
					{
						if (o < box.Min[axis] || o > box.Max[axis])
						{
							near = far + 1f;
						}
						continue;
					}
					float t1 = (box.Min[axis] - o) / d, t2 = (box.Max[axis] - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && count < raycastHits.Length)
				{
					raycastHits[count++] = new RaycastHit { collider = box.Collider, distance = near };
				}
			}
			return count;
		}
	}
}
