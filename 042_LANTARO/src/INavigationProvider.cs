/// <summary>
/// Navigation contract with a refresh call and a next-step query returning INavigationService.
/// </summary>
public interface INavigationProvider
{
	void Refresh();

	INavigationService GetNextStep();
}
