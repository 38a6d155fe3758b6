/// <summary>
/// Settings of the autosave service. Only named in signatures here.
/// </summary>
public class AutosaveOptions
{
}
