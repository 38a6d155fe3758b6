/// <summary>
/// The type that labels a field's values in the editor.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public sealed class SmartPropertyProviderAttribute : System.Attribute
{
	public readonly System.Type ProviderType;

	public SmartPropertyProviderAttribute(System.Type providerType)
	{
		ProviderType = providerType;
	}
}
