/*
 * Stores keepsake themes in a ScriptableObject asset and exposes them through IOptionsSource so
 * callers can look a theme up by id.
 */
using System;
using UnityEngine;

namespace BelriTro.Keepsakes
{
	public class KeepsakesConfig : ScriptableObject, IOptionsSource<KeepsakesConfig.KeepsakesOptions>
	{
		[Serializable]
		public class KeepsakesOptions
		{
			[SerializeField]
			private KeepsakeTheme[] themes;

			/// <summary>
			/// Scans in array order using exact, case-sensitive id equality, so with duplicate ids
			/// the first entry wins; with no match it returns false and a default theme.
			/// </summary>
			public bool TryGetTheme(string themeId, out KeepsakeTheme keepsakeTheme)
			{
	    		for (int i = 0; i < themes.Length; i++) 
	    		{
	        		KeepsakeTheme theme = themes[i];
					if (theme.Id != themeId) continue;
					keepsakeTheme = theme;
					return true;
				}

	    		keepsakeTheme = default(KeepsakeTheme);
				return false;
			}
		}

		[SerializeField]
		private KeepsakesOptions options;

		public KeepsakesOptions Value { get => options; }
	}
}
