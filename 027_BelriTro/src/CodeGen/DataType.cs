/// <summary>
/// How the code generator writes a field into a bitstream.
/// </summary>
public enum DataType
{
	String,
	Enum,
	Float,
	Bool,
	Int,
	Position,
	Rotation,
	Entity
}
