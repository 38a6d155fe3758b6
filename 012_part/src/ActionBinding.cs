/// <summary>
/// The optional value of an IOptionalValueProvider.
/// </summary>
public struct ActionBinding
{
}
