/// <summary>
/// Options for building a room record. Only named in signatures here.
/// </summary>
public class BuilderOptions
{
}
