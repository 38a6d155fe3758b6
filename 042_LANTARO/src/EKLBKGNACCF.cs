/// <summary>
/// The tweens' settings: how a tween's progress follows its time.
/// </summary>
public class EKLBKGNACCF
{
	/// <summary>
	/// Linear, the zero value, is the default (as the game's EaseType).
	/// </summary>
	public enum EaseType
	{
		Linear
	}
}
