using System;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;

namespace BelriTro.LANTARO.Navigation
{
	/// <summary>
	/// The recycling grid's settings (its content, viewport and cell size).
	/// </summary>
	[Serializable]
	public class RecyclingGridParams : GridParams
	{
	}
}
