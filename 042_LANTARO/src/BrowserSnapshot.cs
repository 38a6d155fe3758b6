/// <summary>
/// The work that brings a model or page to its state: a promise that settles when the data is
/// there. Empty is one that has already settled.
/// </summary>
public class BrowserSnapshot : Promise
{
	public static BrowserSnapshot Empty
	{
		get
		{
			var snapshot = new BrowserSnapshot();
			snapshot.Resolve();
			return snapshot;
		}
	}
}
