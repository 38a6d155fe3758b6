/// <summary>
/// The generated half of ObjectRefData: a clone is a shallow copy.
/// </summary>
public partial class ObjectRefData
{
	public object Clone()
	{
		return MemberwiseClone();
	}
}
