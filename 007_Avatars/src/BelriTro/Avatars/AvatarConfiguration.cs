namespace BelriTro.Avatars
{
    /// <summary>
    /// The configuration an avatar rig was built with.
    /// </summary>
    public class AvatarConfiguration
    {
    }
}
