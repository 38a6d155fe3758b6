/// <summary>
/// Menu sections numbered from one, so a default zero value names no section; Standalone is 9.
/// </summary>
public enum NavigationSection
{
    Home = 1,
    People,
    ThisRoom,
    Chat,
    Notification,
    Settings,
    Profile,
    Play,
    Standalone
}
