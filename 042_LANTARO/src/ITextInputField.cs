/*
 * Describes a TextMesh Pro input field: placeholder, text, mask, keyboard and content types,
 * character limit, filter and validation rule. It also carries revision, toggle and enabled state,
 * and Change takes new text.
 */
using TMPro;

public interface ITextInputField : IWeightedItemList, IViewComponent, IEntityState, IRevisioned, IToggleable, IEnabledStatus
{
	string Placeholder { get; }

	string Text { get; }

	string Tag { get; }

	string Mask { get; }

	TMP_InputField.InputType KeyboardMode { get; }

	TMP_InputField.ContentType ContentMode { get; }

	int CharacterLimit { get; }

	System.Func<string, bool> CharacterFilter { get; }

	TMP_InputField.CharacterValidation ValidationRule { get; }

	string Prefix { get; }

	bool IsMultiline { get; }

	CaretIndex? MinimumValue { get; }

	ItemState? MaximumValue { get; }

	bool IsReadOnly { get; }

	string DefaultText { get; }

	void Change(string text);
}
