/*
 * Maps a 2D UV coordinate onto the surface of a scaled, posed hemisphere used to fit meshes. The
 * UV becomes angles, the angles become a rotation, and the rotation turns a radius-long vector
 * into an offset. That offset is then optionally moved into the hemisphere's own transform.
 */
using System;
using UnityEngine;

namespace BelriTro.Avatars
{
	[Serializable]
	public class FitMeshHemisphere
	{
		public bool IsRadiusValid
		{
			get
			{
				return !Mathf.Approximately(this.radius, 0f);
			}
		}

		public void CopyFrom(FitMeshHemisphere other)
		{
			this.radius = other.radius;
			this.hemisphereRotation = other.hemisphereRotation;
			this.hemispherePosition = other.hemispherePosition;
			this.hemisphereScale = other.hemisphereScale;
		}

		public Vector3 UvToPosition(Vector2 uv, bool applyTransform = true)
		{
			Vector3 vector = this.UvToOffset(uv);
			if (applyTransform)
			{
				return Matrix4x4.TRS(this.hemispherePosition, this.hemisphereRotation, this.hemisphereScale).MultiplyPoint(vector);
			}
			// Without the transform only the per-axis scale is applied, and position and rotation
			// are ignored.
			vector.x *= this.hemisphereScale.x;
			vector.y *= this.hemisphereScale.y;
			vector.z *= this.hemisphereScale.z;
			return vector;
		}

		/// <summary>
		/// The pivot rotation turns forward into +X, so uv (0,0) gives (radius, 0, 0), which is
		/// (0.5, 0, 0) by default.
		/// </summary>
		public Vector3 UvToOffset(Vector2 uv)
		{
			Quaternion quaternion = this.UvToRotation(uv);
			return quaternion * FitMeshHemisphere.DEFAULT_HEMISPHERE_FITMESH_PIVOT_ROTATION * Vector3.forward * this.radius;
		}

		public Quaternion UvToRotation(Vector2 uv)
		{
			return this.UvToRotation(uv, FitMeshHemisphere.DEFAULT_HEMISPHERE_FITMESH_PIVOT_SCALE);
		}

		/// <summary>
		/// Each angle is multiplied by the opposite scale axis. With the default scale, uv (0.1,
		/// 0.2) gives angles (9, 18), then a yaw of 27.63 and a pitch of 84.6 degrees, and the
		/// pitch turn is applied first.
		/// </summary>
		public Quaternion UvToRotation(Vector2 uv, Vector3 scale)
		{
			Vector2 vector = this.UvToAngles(uv);
			Quaternion quaternion = Quaternion.Euler(0f, vector.x * scale.y, 0f);
			Quaternion quaternion2 = Quaternion.Euler(vector.y * scale.x, 0f, 0f);
			return quaternion * quaternion2;
		}

		private Vector2 UvToAngles(Vector2 uv)
		{
			return uv * 90f;
		}

		public static readonly Vector3 DEFAULT_HEMISPHERE_FITMESH_PIVOT_POSITION = Vector3.zero;

		public static readonly Quaternion DEFAULT_HEMISPHERE_FITMESH_PIVOT_ROTATION = Quaternion.AngleAxis(90f, Vector3.up);

		public static readonly Vector3 DEFAULT_HEMISPHERE_FITMESH_PIVOT_SCALE = new Vector3(4.7f, 3.07f, 0f);

		public static readonly FitMeshHemisphere Default = new FitMeshHemisphere();

		[SerializeField]
		public Vector3 hemispherePosition = FitMeshHemisphere.DEFAULT_HEMISPHERE_FITMESH_PIVOT_POSITION;

		[SerializeField]
		public Quaternion hemisphereRotation = FitMeshHemisphere.DEFAULT_HEMISPHERE_FITMESH_PIVOT_ROTATION;

		[SerializeField]
		public Vector3 hemisphereScale = Vector3.one;

		[SerializeField]
		public float radius = 0.5f;

		private readonly Vector2 UV_CENTER_COORDINATE = new Vector2(0.5f, 0.5f);
	}
}
