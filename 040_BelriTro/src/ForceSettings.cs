/// <summary>
/// The explicit numbers keep each member's value fixed if the order of members changes.
/// </summary>
public enum ForceSettings
{
    Additive = 0,
    Override = 1,
    Reflective = 2
}
