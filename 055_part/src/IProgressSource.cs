/// <summary>
/// Reports progress through a ProgressChanged event carrying the new value.
/// </summary>
public interface IProgressSource
{
	event ProgressChangedHandler ProgressChanged;
}
