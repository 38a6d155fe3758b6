/*
 * Maps outfit categories to rules. Most predicates match a single category, but CanBeEquipped
 * accepts Bodysuit or Equipment. So Bodysuit is equippable and removable, while Equipment is
 * equippable and restricted but not removable.
 */
using BelriTro.Avatars;

public static class OutfitTypeExtensions
{
    public static bool CanBeEquipped(this OutfitCategory outfitType) => (outfitType == OutfitCategory.Bodysuit || outfitType == OutfitCategory.Equipment);

    public static bool CanBeRemoved(this OutfitCategory outfitType) => outfitType == OutfitCategory.Bodysuit;
    public static bool IsRestricted(this OutfitCategory outfitType) => outfitType == OutfitCategory.Equipment;
    public static bool IsHiddenOutfit(this OutfitCategory outfitType) => outfitType == OutfitCategory.Face;
    public static bool IsDefaultOutfit(this OutfitCategory outfitType) => outfitType == OutfitCategory.Hair;
    public static bool IsLockedOutfit(this OutfitCategory outfitType) => outfitType == OutfitCategory.Platform;
}
