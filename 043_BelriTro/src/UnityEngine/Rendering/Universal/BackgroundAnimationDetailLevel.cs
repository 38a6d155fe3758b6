namespace UnityEngine.Rendering.Universal
{
	/// <summary>
	/// Ordered from least to most detail, so levels compare by detail.
	/// </summary>
	public enum BackgroundAnimationDetailLevel
	{
		Low,
		Medium,
		High
	}
}
