/// <summary>
/// Build target platforms stored in one byte, numbered 0 to 6 in declared order.
/// </summary>
public enum PlatformTarget : byte
{
    WindowsDesktop,
    MobileIOS,
    MobileAndroid,
    OculusQuest,
    XboxOne,
    Playstation4,
    Playstation5
}
