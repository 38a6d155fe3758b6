/// <summary>
/// A tween's description, as ITween.ToTweenInfo gives it.
/// </summary>
public struct TweenInfo
{
}
