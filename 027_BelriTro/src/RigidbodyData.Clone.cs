/// <summary>
/// The generated half of RigidbodyData: a clone is a shallow copy.
/// </summary>
public partial class RigidbodyData
{
	public object Clone()
	{
		return MemberwiseClone();
	}
}
