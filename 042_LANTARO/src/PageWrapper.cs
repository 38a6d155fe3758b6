/// <summary>
/// The page a view shows, as its handle reports it when the view's model changes.
/// </summary>
public class PageWrapper
{
	public PageWrapper(IViewComponent model)
	{
		Model = model;
	}

	public IViewComponent Model { get; }
}
