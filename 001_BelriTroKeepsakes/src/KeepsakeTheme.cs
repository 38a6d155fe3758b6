using System;
using UnityEngine;

namespace BelriTro.Keepsakes
{
	/// <summary>
	/// One keepsake theme, found by its Id.
	/// </summary>
	[Serializable]
	public class KeepsakeTheme
	{
		[SerializeField]
		private string id;

		public string Id { get => id; }
	}
}
