/// <summary>
/// Field the bitstream held up to the given version.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public sealed class DEPRECATED_SmartBitstreamFieldAttribute : System.Attribute
{
	public readonly uint Version;

	public DEPRECATED_SmartBitstreamFieldAttribute(uint version)
	{
		Version = version;
	}
}
