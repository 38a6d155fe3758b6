/// <summary>
/// A tween that drives one value, as the tween factory makes them.
/// </summary>
public interface ITweener
{
}
