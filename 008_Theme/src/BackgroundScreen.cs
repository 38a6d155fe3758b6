/// <summary>
/// Names background kinds; WatchBackground has value zero, so it is the enum's default value.
/// </summary>
public enum BackgroundScreen
{
	WatchBackground,
	HomePage,
	DialogPage,
	Card,
	ProfileBG,
	WinterWonderlandHome
}
