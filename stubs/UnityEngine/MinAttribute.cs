// Stand-in for UnityEngine.MinAttribute: the inspector's lower limit for a number; no behaviour here.
namespace UnityEngine
{
	public sealed class MinAttribute : PropertyAttribute
	{
		public readonly float min;

		public MinAttribute(float min)
		{
			this.min = min;
		}
	}
}
