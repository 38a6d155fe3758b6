/// <summary>
/// Holds one progress value and raises ProgressChanged only when a set actually changes it.
/// </summary>
public class ProgressTracker : IProgressSource
{
	private float commonProgress;

	public event ProgressChangedHandler ProgressChanged;

	public float Progress
	{
		get
		{
			return commonProgress;
		}
		set
		{
			if (value == commonProgress)
			{
				return;
			}
			commonProgress = value;
			ProgressChanged?.Invoke(value);
		}
	}
}
