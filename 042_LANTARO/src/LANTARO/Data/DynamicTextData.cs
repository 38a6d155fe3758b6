/*
 * Carries the settings of one dynamic text element: its text, plus font style, overflow, wrapping,
 * context, font and alignment, with the nullable ones allowed to stay null.
 */
using TMPro;
using UnityEngine;

namespace LANTARO.Data
{
	public class DynamicTextData : ElementBinding, IContextOwner
	{
		public string Text { get; set; }
		
		public FontStyleOption? FontStyle { get; set; }
		
		public OptionKey? Overflow { get; set; }
		
		public WrappingOption? Wrapping { get; set; }
		
		public OptionalSettings Context { get; set; }
		
		public FontAsset Font { get; set; }
		
		public TextAlignmentOptions? Alignment { get; set; }
	}
}
