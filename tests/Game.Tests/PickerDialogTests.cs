using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickerDialogTests
{
	public enum Letter
	{
		A,
		B,
		C
	}

	[Fact]
	public void EnumPickerFillsRowsCallsBackAndFiltersByName()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var row = new GameObject("Row");
		TMP_Text label = row.AddComponent<TextMeshProUGUI>();
		Button button = row.AddComponent<Button>();
		Letter? picked = null;

		PickerDialog dialog = PickerDialog.CreateEnumDialog<Letter>(row, letter => picked = letter);
		Assert.Equal(3, dialog.ItemCount);
		dialog.PopulateInstance(row, 1);
		Assert.Equal("B", label.text);
		button.onClick.Invoke();
		Assert.Equal(Letter.B, picked);

		// The filter reads the member name, not the label the row shows.
		PickerDialog labelled = PickerDialog.CreateEnumDialog<Letter>(row, null, nameGetter: letter => "Row " + (int)letter);
		Assert.True(labelled.FilterMatch("b", 1));
		Assert.False(labelled.FilterMatch("row", 1));

		// Showing runs the shown step, then disposes the dialog.
		bool shown = false;
		dialog.Shown += () => shown = true;
		dialog.Show();
		Assert.True(shown);
		Assert.True(dialog.IsDisposed);
	}
}
