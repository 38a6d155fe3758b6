/// <summary>
/// Whether a batch source's items can be read yet.
/// </summary>
public enum BatchSourceStatus
{
	Loading,
	Ready
}
