/*
 * Shows a character count in a text label: the length of the subclass's CountFormat string,
 * wrapped in serialized prefix and suffix strings.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace LANTARO.Data
{
	public abstract class CharacterCountControllerImpl<T> : TextControllerImpl<T>
	where T : class, IDialogHost
	{
		[SerializeField]
		private string prefix;
		
		[SerializeField]
		private string suffix;
		
		protected abstract string CountFormat { get; }
		
		protected sealed override void Configure()
		{
			string countFormat = this.CountFormat;
			// A null CountFormat counts as 0; with prefix "(" and suffix ")", "abc" gives "(3)".
			this.label.text = this.prefix + ((countFormat != null) ? countFormat.Length : 0).ToString() + this.suffix;
		}
	}
}
