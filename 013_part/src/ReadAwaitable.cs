/// <summary>
/// An awaitable read of a registered task. Only named in signatures here.
/// </summary>
public class ReadAwaitable
{
}
