using UnityEngine;

namespace BelriTro.LANTARO.Core.Runtime
{
	/// <summary>
	/// A UI theme asset; the one loaded last is the current theme. Themes with UGC category art
	/// also implement IUGCCustomLabelAndColorTheme.
	/// </summary>
	public class Theme : ScriptableObject
	{
		public static Theme Current { get; private set; }

		private void OnEnable()
		{
			Current = this;
		}
	}
}
