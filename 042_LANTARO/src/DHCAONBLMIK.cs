public class DHCAONBLMIK
{
    /// <summary>
    /// A permission on a custom avatar item; the code names no value of it.
    /// </summary>
    public enum CustomAvatarItemPermission
    {
    }
}
