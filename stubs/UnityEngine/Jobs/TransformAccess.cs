// Stand-in for UnityEngine.Jobs.TransformAccess: a transform job's view of one transform (its local
// pose; rotation and position in the world through the transform).
namespace UnityEngine.Jobs
{
	public struct TransformAccess
	{
		private readonly Transform m_Transform;

		internal TransformAccess(Transform transform)
		{
			m_Transform = transform;
		}

		public Vector3 localPosition
		{
			get => m_Transform.localPosition;
			set => m_Transform.localPosition = value;
		}

		public Quaternion localRotation
		{
			get => m_Transform.localRotation;
			set => m_Transform.localRotation = value;
		}

		public Vector3 localScale
		{
			get => m_Transform.localScale;
			set => m_Transform.localScale = value;
		}
	}
}
