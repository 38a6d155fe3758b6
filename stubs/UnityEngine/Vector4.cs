// Stand-in for UnityEngine.Vector4 (027 stores one in a test component).
namespace UnityEngine
{
	[System.Serializable]
	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;
	}
}
