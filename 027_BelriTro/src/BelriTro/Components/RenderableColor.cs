/*
 * Enumerates renderable colors as sequential integers: Invalid is -1 and every later name counts
 * up by one from it.
 */
using BelriTro.CodeGen.Attributes;

namespace BelriTro.Components
{
	[Guid("e380eb96-7431-41f4-9e76-eacc48f52979")]
	public enum RenderableColor
	{
		Invalid = -1,

		/// <summary>
		/// Red gets 0 by following Invalid, so Default = 0 below is an alias of Red; inserting a
		/// name anywhere renumbers every member after it.
		/// </summary>
		Red,
		Orange,
		Yellow,
		LightGreen,
		Blue,
		LightBlue,
		Teal,
		Green,
		Purple,
		LightPink,
		Pink,
		Brown,
		Tan,
		White,
		Grey,
		DarkGrey,
		DarkBrown,
		LightBrown,
		LightGrey,
		Black,
		DarkRed,
		DarkOrange,
		DarkYellow,
		DarkGreen,
		DarkTeal,
		DarkBlue,
		DarkPurple,
		DarkPink,
		LightRed,
		LightOrange,
		LightYellow,
		Cyan,
		LightPurple,
		DarkTan,
		/// <summary>
		/// NewColor1 is 34 because DarkTan is 33, so NewColor27 ends the list at 60.
		/// </summary>
		NewColor1,
		NewColor2,
		NewColor3,
		NewColor4,
		NewColor5,
		NewColor6,
		NewColor7,
		NewColor8,
		NewColor9,
		NewColor10,
		NewColor11,
		NewColor12,
		NewColor13,
		NewColor14,
		NewColor15,
		NewColor16,
		NewColor17,
		NewColor18,
		NewColor19,
		NewColor20,
		NewColor21,
		NewColor22,
		NewColor23,
		NewColor24,
		NewColor25,
		NewColor26,
		NewColor27,

		Default = 0
	}
}
