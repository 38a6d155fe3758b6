/// <summary>
/// Navigation target exposing a path and a Uri, set together with a data container.
/// </summary>
public interface INavigationTarget : IModelHub, IViewComponent, IEntityState
{
	string Path { get; }

	LANTARO.Navigation.Uri Destination { get; }

	void Set(DataContainerBase container, LANTARO.Navigation.Uri uri);
}
