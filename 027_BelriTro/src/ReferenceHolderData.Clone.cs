/// <summary>
/// The generated half of ReferenceHolderData: a clone is a shallow copy.
/// </summary>
public partial class ReferenceHolderData
{
	public object Clone()
	{
		return MemberwiseClone();
	}
}
