/// <summary>
/// Exposes read-only Options; out variance lets it pass as a holder of a base options type.
/// </summary>
public interface IOptionsHolder<out TOptions>
{
	TOptions Options { get; }
}
