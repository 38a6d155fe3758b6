// Stand-in for Unity.Mathematics.RigidTransform: a rotation and a translation.
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct RigidTransform
	{
		public quaternion rot;
		public float3 pos;

		public RigidTransform(quaternion rotation, float3 translation)
		{
			rot = rotation;
			pos = translation;
		}
	}
}
