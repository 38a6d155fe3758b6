/*
 * Dialog host contract in which every property is a delegate rather than a stored value, so the
 * host reads current text, sprites, colors and flags whenever it calls them. Three Action
 * properties carry the confirm, cancel and dismiss callbacks.
 */
using System;
using UnityEngine;

public interface IDialogHost2
{
	/// <summary>
	/// The ref parameter lets an implementation both read and assign the caller's model variable.
	/// </summary>
	void BindModel<U>(ref U model) where U : class, IViewComponent;

	Func<bool> IsVisible { get; set; }

	Func<string> Title { get; set; }

	Func<Sprite> HeaderIcon { get; set; }

	Func<string> Subtitle { get; set; }

	Func<string> ButtonText { get; set; }

	Func<string> Message { get; set; }

	/// <summary>
	/// Nullable colors let a provider return null, distinguishing no color from any real Color.
	/// </summary>
	Func<Color?> AccentColor { get; set; }

	Func<Color?> BackgroundColor { get; set; }

	Func<Sprite> FooterIcon { get; set; }

	Func<Sprite> ThumbnailIcon { get; set; }

	Func<Color?> TextColor { get; set; }

	Func<Color?> OutlineColor { get; set; }

	Func<string> Placeholder { get; set; }

	Func<Sprite> BadgeIcon { get; set; }

	Func<Color?> ShadowColor { get; set; }

	Func<bool> IsInteractable { get; set; }

	Func<string> Caption { get; set; }

	Action OnConfirm { get; set; }

	Func<bool> IsEnabled { get; set; }

	Func<string> HelpText { get; set; }

	Func<Sprite> PreviewIcon { get; set; }

	Action OnCancel { get; set; }

	Func<bool> IsSelected { get; set; }

	Func<string> Hint { get; set; }

	Func<Sprite> DetailIcon { get; set; }

	Action OnDismiss { get; set; }

	Func<bool> IsLoading { get; set; }

	Func<bool> IsReadOnly { get; set; }

	Func<bool> IsHighlighted { get; set; }

	Func<CardStyle> Content { get; set; }
}
