namespace BelriTro.Components
{
	/// <summary>
	/// Labels the values of ObjectPolicyUserConfigurableFlags in the editor.
	/// </summary>
	public class ObjectPolicyUserConfigurableFlagsLabelProvider
	{
	}
}
