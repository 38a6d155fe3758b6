/// <summary>
/// The one value of a type that carries nothing: the Ok of a Result that only tells success.
/// </summary>
public readonly struct UnitValue
{
	public static readonly UnitValue Instance = default(UnitValue);
}
