public partial class OkCase<TOk>
{
	/// <summary>
	/// Private: only code inside OkCase can construct one.
	/// </summary>
	private OkCase(in TOk value)
	{
		Value = value;
	}
}
