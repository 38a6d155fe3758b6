// Stand-in for TMPro.TMP_Dropdown (TextMesh Pro): a list of options and the chosen index, as plain
// state; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_Dropdown : Selectable
	{
		[Serializable]
		public class OptionData
		{
			public OptionData()
			{
			}

			public OptionData(string text)
			{
				this.text = text;
			}

			public string text { get; set; }
		}

		public List<OptionData> options { get; set; } = new List<OptionData>();

		public int value { get; set; }
	}
}
