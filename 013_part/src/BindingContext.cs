/// <summary>
/// The context an entry is bound with. Only named in signatures here.
/// </summary>
public class BindingContext
{
}
