/*
 * Outfit slots, with None at -1 and the remaining values grouped by hundreds, leaving gaps between
 * them.
 */
namespace BelriTro.Avatars
{
	public enum OutfitType : int
	{
		None = -1,
		Hat = 0,
		Hair = 2,
		Ear = 3,
		Eye = 10,
		Beard = 20,
		Shoulder = 100,
		Shirt = 101,
		Waist = 102,
		Neck = 103,
		TeamJersey = 104,
		CustomShirt = 105,
		Wrist = 200,
		TeamWrist = 203,
		Legs = 300,
		Feet = 301
	}
}
