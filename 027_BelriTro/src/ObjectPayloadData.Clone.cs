/// <summary>
/// The generated half of ObjectPayloadData: a clone is a shallow copy.
/// </summary>
public partial class ObjectPayloadData
{
	public object Clone()
	{
		return MemberwiseClone();
	}
}
