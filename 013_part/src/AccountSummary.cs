/// <summary>
/// A player account, as room queries return it.
/// </summary>
public class AccountSummary
{
	public int AccountId;

	public string DisplayName;
}
