/*
 * Presents a dynamic text element's settings as read-only properties. Each property fetches the
 * element's DynamicTextData through GetProperties on every access and returns one of its fields,
 * so nothing is cached in the model.
 */
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LANTARO.Data
{
	public class DynamicTextModel : DynamicUIElementModel<DynamicTextData>, ITextElement, IDynamicElement, IDialogHost, IChoiceGroup, ILayoutElement2
	{
		public string Text
		{
			get
			{
				// Read again on each access, so the value follows whatever GetProperties returns
				// at that moment.
				return this.Element.GetProperties<DynamicTextData>().Text;
			}
		}
		
		public FontStyleOption? FontStyle
		{
			get
			{
				return this.Element.GetProperties<DynamicTextData>().FontStyle;
			}
		}
		
		public OptionKey? Overflow
		{
			get
			{
				return this.Element.GetProperties<DynamicTextData>().Overflow;
			}
		}
		
		public WrappingOption? Wrapping
		{
			get
			{
				return this.Element.GetProperties<DynamicTextData>().Wrapping;
			}
		}
		
		public FontAsset Font
		{
			get
			{
				return this.Element.GetProperties<DynamicTextData>().Font;
			}
		}
		
		public TextAlignmentOptions? Alignment
		{
			get
			{
				return this.Element.GetProperties<DynamicTextData>().Alignment;
			}
		}
		
		private GameObject GetGameObject()
		{
			return null;
		}
	}
}
