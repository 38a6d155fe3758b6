using UnityEngine;

namespace BelriTro.LANTARO.Theme.Configurable
{
	/// <summary>
	/// A theme that gives UGC categories their own backgrounds; null when it has none.
	/// </summary>
	public interface IUGCCustomLabelAndColorTheme
	{
		Sprite GetUgcCategoryButtonBackgroundSprite();

		Sprite GetUgcCategoryHeaderBackgroundSprite();
	}
}
