/// <summary>
/// Marks a view model of a dynamic element; the code reads no member through it.
/// </summary>
public interface ITextElement : IViewComponent
{
}
