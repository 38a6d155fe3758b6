/// <summary>
/// View-component state contract exposing a single read-only availability flag.
/// </summary>
public interface IAvailability : IViewComponent, IEntityState
{
	bool IsAvailable { get; }
}
