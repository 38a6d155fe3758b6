/// <summary>
/// An asset that hands out its options object through Value.
/// </summary>
public interface IOptionsSource<out TOptions>
{
	TOptions Value { get; }
}
