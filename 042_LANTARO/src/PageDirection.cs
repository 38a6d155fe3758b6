/// <summary>
/// Paging direction with three values: Initial (0), Previous (1) and Next (2).
/// </summary>
public enum PageDirection
{
	Initial,
	Previous,
	Next
}
