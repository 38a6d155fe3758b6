using BelriTro.Avatars;

public static class OutfitTypeExtensions
{
    /// <summary>
    /// Only Bodysuit and Equipment can be equipped; of those, only Bodysuit can be removed.
    /// </summary>
    public static bool CanBeEquipped(this OutfitType outfitType) => (outfitType == OutfitType.Bodysuit || outfitType == OutfitType.Equipment);

    public static bool CanBeRemoved(this OutfitType outfitType) => outfitType == OutfitType.Bodysuit;
    /// <summary>
    /// Each flag below matches exactly one outfit type, so no type is both hidden and locked.
    /// </summary>
    public static bool IsRestricted(this OutfitType outfitType) => outfitType == OutfitType.Equipment;
    public static bool IsHiddenOutfit(this OutfitType outfitType) => outfitType == OutfitType.Face;
    public static bool IsDefaultOutfit(this OutfitType outfitType) => outfitType == OutfitType.Hair;
    public static bool IsLockedOutfit(this OutfitType outfitType) => outfitType == OutfitType.Platform;
}
