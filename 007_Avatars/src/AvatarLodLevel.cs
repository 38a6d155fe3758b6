/// <summary>
/// An avatar's level of detail.
/// </summary>
public enum AvatarLodLevel
{
}
