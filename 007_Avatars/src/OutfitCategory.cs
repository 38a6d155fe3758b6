/// <summary>
/// What kind of outfit an item is; OutfitTypeExtensions answers what each kind allows. A different
/// thing from BelriTro.Avatars.OutfitType, the body slot an item sits in.
/// </summary>
public enum OutfitCategory
{
    Bodysuit,
    Equipment,
    Face,
    Hair,
    Platform
}
