/// <summary>
/// Empty class; it declares no fields, methods or behavior of its own.
/// </summary>
public class FloatSequenceSource
{
}
