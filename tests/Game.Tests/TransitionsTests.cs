using System.Linq;
using LANTARO.Animation;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

public class TransitionsTests
{
	private class Host : MonoBehaviour
	{
	}

	/// <summary>The "references" block holding the given steps as rid 1, 2...</summary>
	private static string References(params string[] steps)
	{
		// Numbering follows argument order: References(x, y) gives x rid 1 and y rid 2, which is
		// how Make and the group test refer to them.
		string entries = string.Join(", ", steps.Select((step, i) => "{\"rid\": " + (i + 1) + ", " + step + "}"));
		return "\"references\": {\"version\": 2, \"RefIds\": [" + entries + "]}";
	}

	/// <summary>
	/// The class named here is looked up in the LANTARO.Animation namespace of the Game assembly;
	/// data holds that step's serialized fields.
	/// </summary>
	private static string Step(string type, string data)
	{
		return "\"type\": {\"class\": \"" + type + "\", \"ns\": \"LANTARO.Animation\", \"asm\": \"Game\"}, \"data\": " + data;
	}

	/// <summary>
	/// An offset of 10 on y, so a host starting at zero ends at (0, 10, 0).
	/// </summary>
	private const string MoveUp = "{\"offset\": {\"x\": 0, \"y\": 10, \"z\": 0}}";

	/// <summary>
	/// Adds 20 to one axis of the size; the size test expects width 100 to become 120.
	/// </summary>
	private const string Widen = "{\"delta\": 20}";

	/// <summary>
	/// The 100 by 50 sizeDelta is the start value the size asserts add to and Reset returns to.
	/// </summary>
	private static Host Boot()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var host = new GameObject("panel").AddComponent<Host>();
		host.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(100f, 50f);
		return host;
	}

	/// <summary>A transition whose step is the first of the steps, initialized on the host.</summary>
	private static Transition Make(Host host, params string[] steps)
	{
		// rid 1 is the first of the steps, so that step is the transition's implementation.
		var transition = JsonUtility.FromJson<Transition>("{\"implementation\": {\"rid\": 1}, " + References(steps) + "}");
		transition.InitializeWith(host);
		return transition;
	}

	[Fact]
	public void AnOffsetStepEndsAtItsStartPlusOffsetOnEveryPlayAndResetPutsItBack()
	{
		Host host = Boot();
		Transition transition = Make(host, Step("PositionOffsetTransition", MoveUp));

		// At 30 ticks the position is half of the offset (5 of 10).
		transition.Play();
		Tick(30);
		Assert.Equal(new Vector3(0f, 5f, 0f), host.transform.localPosition);
		Tick(30);
		Assert.Equal(new Vector3(0f, 10f, 0f), host.transform.localPosition);
		// Playing again ends at 10, not 20: the offset counts from the start, not from where the
		// last play stopped.
		transition.Play();
		Tick(60);
		Assert.Equal(new Vector3(0f, 10f, 0f), host.transform.localPosition);

		transition.Reset();
		Assert.Equal(Vector3.zero, host.transform.localPosition);
	}

	[Fact]
	public void ARelativeSizeStepAddsToItsAxisOnlyAndResetPutsItBack()
	{
		Host host = Boot();
		RectTransform rect = host.GetComponent<RectTransform>();
		Transition transition = Make(host, Step("SizeRelativeTransition", Widen));

		// Run hands back a routine whose IsRunning goes false once the step is done.
		AnimationRoutine routine = transition.Run();
		Tick(60);
		// Only the width moves: 100 + 20 = 120, and the height stays 50.
		Assert.Equal(new Vector2(120f, 50f), rect.sizeDelta);
		Assert.False(routine.IsRunning);

		transition.Reset();
		Assert.Equal(new Vector2(100f, 50f), rect.sizeDelta);
	}

	[Fact]
	public void AGroupRunsItsStepsTogether()
	{
		Host host = Boot();
		RectTransform rect = host.GetComponent<RectTransform>();
		// rid 1 is the group, and its list points at rids 2 to 5, the other four steps.
		Transition group = Make(host,
			Step("TransitionGroup", "{\"transitions\": [{\"implementation\": {\"rid\": 2}}, {\"implementation\": {\"rid\": 3}}, {\"implementation\": {\"rid\": 4}}, {\"implementation\": {\"rid\": 5}}]}"),
			Step("PositionOffsetTransition", MoveUp),
			Step("SizeRelativeTransition", Widen),
			Step("OpacityAbsoluteTransition", "{\"opacity\": 0}"),
			Step("EnabledTransition", "{}"));

		AnimationRoutine routine = group.Run();
		Tick(30);
		Assert.Equal(new Vector3(0f, 5f, 0f), host.transform.localPosition);
		Assert.Equal(new Vector2(110f, 50f), rect.sizeDelta);
		// Opacity is halfway from 1 to 0 at 30 ticks.
		Assert.Equal(0.5f, host.GetComponent<CanvasGroup>().alpha);
		Assert.True(routine.IsRunning);
		Tick(30);
		Assert.Equal(new Vector3(0f, 10f, 0f), host.transform.localPosition);
		Assert.Equal(new Vector2(120f, 50f), rect.sizeDelta);
		Assert.Equal(0f, host.GetComponent<CanvasGroup>().alpha);
		// The enabled step, given no data, leaves the object active.
		Assert.True(host.gameObject.activeSelf);
		Assert.False(routine.IsRunning);
	}

	[Fact]
	public void AButtonListenerPlaysItsTransitionOnClick()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("button");
		// The object stays inactive until the listener's button and transition have been filled in
		// from JSON, so when it is activated both are already set.
		go.SetActive(false);
		Button button = go.AddComponent<Button>();
		var listener = go.AddComponent<TransitionButtonListener>();
		JsonUtility.FromJsonOverwrite("{\"button\": {\"instanceID\": " + button.GetInstanceID() + "}, \"onClickTransition\": {\"implementation\": {\"rid\": 1}}, "
			+ References(Step("PositionOffsetTransition", MoveUp)) + "}", listener);
		go.SetActive(true);

		// A null event is accepted because Button's handler checks only IsActive and
		// IsInteractable and never reads eventData.
		button.OnPointerClick(null);
		Tick(60);

		Assert.Equal(new Vector3(0f, 10f, 0f), go.transform.localPosition);
	}
}
