/*
 * Tests the model-controller binding. A controller's serialized piece writes the model's text to a
 * label and refreshes on each change notification. The controller's show and hide hooks follow its
 * enable state and the enclosing canvas. The layout-dependent piece delays its refresh to the next
 * tick. MakeController builds the piece through JSON, so the class path string must match the
 * nested type names.
 */
using System;
using LANTARO.Data;
using TMPro;
using UnityEngine;
using Xunit;

public class LANTAROTests
{
	public class LabelModel : ModelBase
	{
		public string Text;

		public void SetText(string text)
		{
			Text = text;
			// Notifying after the field is set lets bound controllers read the new text.
			NotifyChanged();
		}
	}

	public class LabelController : ModelController<LabelModel>
	{
		public int shows;

		public int hides;

		[Serializable]
		public class LabelText : TextControllerImpl<LabelModel>
		{
			protected override void Configure()
			{
				// label is the TMP_Text set through the piece's serialized data.
				label.text = Model.Text;
			}
		}

		[Serializable]
		public class LaidOutLabelText : LabelText
		{
			public override bool IsLayoutDependent => true;
		}

		protected override void OnShow()
		{
			base.OnShow();
			// The counters let the tests check that each hook runs once per transition.
			shows++;
		}

		protected override void OnHide()
		{
			hides++;
			base.OnHide();
		}
	}

	/// <summary>A controller whose one piece, of the class given, writes the model's text to a label.</summary>
	private static (LabelController, TMP_Text) MakeController(string piece)
	{
		var go = new GameObject("Label");
		TMP_Text label = go.AddComponent<TextMeshProUGUI>();
		var controller = go.AddComponent<LabelController>();
		// "LANTAROTests/LabelController/" plus the piece name must name a nested class in this
		// assembly for the reference to resolve.
		JsonUtility.FromJsonOverwrite("{\"implementations\": [{\"rid\": 1}], \"references\": {\"version\": 2, \"RefIds\": [{\"rid\": 1, "
			+ "\"type\": {\"class\": \"LANTAROTests/LabelController/" + piece + "\", \"ns\": \"\", \"asm\": \"Game.Tests\"}, "
			+ "\"data\": {\"label\": {\"instanceID\": " + label.GetInstanceID() + "}}}]}}", controller);
		return (controller, label);
	}

	[Fact]
	public void TextPieceShowsTheModelAndItsChanges()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		(LabelController controller, TMP_Text label) = MakeController("LabelText");
		var model = new GameObject("Model").AddComponent<LabelModel>();
		model.Text = "abc";

		controller.Model = model;
		Assert.Equal("abc", label.text);
		model.SetText("xyz");
		Assert.Equal("xyz", label.text);
	}

	[Fact]
	public void EnableAndDisableShowAndHideOnce()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		(LabelController controller, TMP_Text _) = MakeController("LabelText");
		// Adding the controller to an active object has already shown it once.
		Assert.Equal(1, controller.shows);

		controller.gameObject.SetActive(false);
		controller.gameObject.SetActive(true);
		// A second SetActive(true) on an active object must not show again, so shows stays 2.
		controller.gameObject.SetActive(true);
		Assert.Equal(2, controller.shows);
		Assert.Equal(1, controller.hides);
	}

	[Fact]
	public void DisabledCanvasHidesTheControllerUnderIt()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		(LabelController controller, TMP_Text _) = MakeController("LabelText");
		var canvas = new GameObject("Canvas").AddComponent<Canvas>();
		controller.transform.SetParent(canvas.transform);

		// Disabling a parent canvas hides the controller even though its own object stays active.
		canvas.enabled = false;
		Assert.Equal(1, controller.hides);
		canvas.enabled = true;
		Assert.Equal(2, controller.shows);
	}

	[Fact]
	public void LayoutDependentRefreshRunsAfterTheFramesLayout()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		(LabelController controller, TMP_Text label) = MakeController("LaidOutLabelText");
		var model = new GameObject("Model").AddComponent<LabelModel>();
		model.Text = "abc";
		controller.Model = model;

		model.SetText("xyz");
		// A layout-dependent piece does not refresh when notified, so the label keeps the old text
		// until a tick.
		Assert.Equal("abc", label.text);
		EngineHost.Tick();
		Assert.Equal("xyz", label.text);
	}
}
