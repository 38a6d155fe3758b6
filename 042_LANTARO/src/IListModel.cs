/// <summary>
/// A model of a list, read by its count (ListModelController hides views by it).
/// </summary>
public interface IListModel : IViewComponent, IEntityState
{
	int Count
	{
		get;
	}
}
