// Stand-in for UnityEngine.RigidbodyInterpolation, with the engine's values.
namespace UnityEngine
{
	public enum RigidbodyInterpolation
	{
		None = 0,
		Interpolate = 1,
		Extrapolate = 2
	}
}
