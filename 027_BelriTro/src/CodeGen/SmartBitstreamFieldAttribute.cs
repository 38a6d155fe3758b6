/// <summary>
/// Field the code generator writes into the bitstream: how it is written and read, and for enums
/// their type.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public sealed class SmartBitstreamFieldAttribute : System.Attribute
{
	public readonly DataType WriteType;
	public readonly DataType ReadType;
	public readonly System.Type EnumType;

	public SmartBitstreamFieldAttribute(DataType writeType, DataType readType, System.Type enumType = null)
	{
		WriteType = writeType;
		ReadType = readType;
		EnumType = enumType;
	}
}
