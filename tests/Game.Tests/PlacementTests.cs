/*
 * Tests two UI components on the engine host: CanvasPositioner placing a popup beside a target and
 * flipping it at the canvas edge, and CountdownText switching to its alternative text when time
 * runs out. Serialized fields are filled with JsonUtility.FromJsonOverwrite while the GameObject
 * is inactive, object references are written with TestSupport.Ref, and the object is activated
 * afterwards.
 */
using System;
using System.Threading;
using LANTARO;
using TMPro;
using UnityEngine;
using Xunit;
using Placement = LANTARO.CanvasPositioner.CanvasPositionerPlacement;
using static TestSupport;

public class PlacementTests
{
	/// <summary>
	/// Creates a RectTransform on a new GameObject with the given size and local position.
	/// </summary>
	private static RectTransform Rect(string name, Vector2 size, Vector3 position)
	{
		var rect = new GameObject(name).AddComponent<RectTransform>();
		rect.sizeDelta = size;
		rect.localPosition = position;
		return rect;
	}

	[Fact]
	public void APopupPlacedRightOfATargetNearTheCanvasEdgeFlipsToTheLeft()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		RectTransform canvas = Rect("canvas", new Vector2(800f, 600f), Vector3.zero);
		canvas.gameObject.AddComponent<Canvas>();
		RectTransform popup = Rect("popup", new Vector2(200f, 100f), Vector3.zero);
		popup.gameObject.transform.SetParent(canvas.gameObject.transform);
		popup.gameObject.SetActive(false);
		var positioner = popup.gameObject.AddComponent<CanvasPositioner>();
		JsonUtility.FromJsonOverwrite("{\"selfRectTransform\": " + Ref(popup) + "}", positioner);
		popup.gameObject.SetActive(true);
		var right = new Placement { Horizontal = CanvasPositioner.HorizontalAlignment.Right, Vertical = CanvasPositioner.VerticalAlignment.Center };

		positioner.UpdatePosition(Rect("middle", new Vector2(100f, 50f), Vector3.zero), right);
		// To the right of a 100-wide target at the origin: half the target (50) plus half the
		// popup (100) gives x 150.
		Assert.Equal(new Vector3(150f, 0f, 0f), popup.position);

		positioner.UpdatePosition(Rect("edge", new Vector2(100f, 50f), new Vector3(330f, 0f, 0f)), right);
		// Placing it right of a target at x 330 would centre it at 480, with its right edge at
		// 580, past the canvas half-width of 400, so it goes left instead: 330 - 50 - 100 = 180.
		Assert.Equal(new Vector3(180f, 0f, 0f), popup.position);
	}

	[Fact]
	public void ACountdownShowsTheTimeLeftThenItsAlternativeText()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("countdown");
		go.SetActive(false);
		var countdown = go.AddComponent<CountdownText>();
		var label = go.AddComponent<TextMeshProUGUI>();
		JsonUtility.FromJsonOverwrite("{\"countdownText\": " + Ref(label) + ", \"alternativeText\": \"Ended\"}", countdown);
		go.SetActive(true);
		int changes = 0;
		countdown.ChangeEvent.AddListener(() => changes++);

		// 1.5 seconds from now shows as 00:00:01. After sleeping 1.6 s and ticking, the label
		// holds the text given to StartCountdown rather than the serialized one, and ChangeEvent
		// has fired once.
		countdown.StartCountdown(DateTime.UtcNow.AddSeconds(1.5), "Live now");
		Assert.Equal("00:00:01", label.text);
		Thread.Sleep(1600);
		EngineHost.Tick();
		Assert.Equal("Live now", label.text);
		Assert.Equal(1, changes);
	}
}
