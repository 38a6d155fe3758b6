/*
 * Checks that a UIAnchorFollower copies its UIAnchor's position, rotation and scale only when
 * SyncAllFollowers runs, and goes inactive with the anchor. Also checks that a vertical-only
 * DragScrollDecorator relays drags and scrolls with the horizontal axis removed.
 */
using BelriTro.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class UITests
{
	[Fact]
	public void FollowerTakesTheMovedAnchorsPoseOnTheNextSync()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var follower = new GameObject("Follower").AddComponent<UIAnchorFollower>();
		var anchorObject = new GameObject("Anchor");
		// The anchor stays inactive until its follower field is filled; a Tick then runs before
		// the pose is moved.
		anchorObject.SetActive(false);
		var anchor = anchorObject.AddComponent<UIAnchor>();
		JsonUtility.FromJsonOverwrite("{\"follower\": {\"instanceID\": " + follower.GetInstanceID() + "}}", anchor);
		anchorObject.SetActive(true);
		EngineHost.Tick();

		anchor.transform.position = new Vector3(1f, 2f, 3f);
		anchor.transform.rotation = new Quaternion(0f, 0.7071068f, 0f, 0.7071068f);
		anchor.transform.localScale = new Vector3(2f, 2f, 2f);
		Assert.Equal(Vector3.zero, follower.transform.position);
		UIAnchorFollower.SyncAllFollowers();
		Assert.Equal(new Vector3(1f, 2f, 3f), follower.transform.position);
		// Quaternion == compares within a tolerance, so an approximate copy passes.
		Assert.True(follower.transform.rotation == anchor.transform.rotation);
		Assert.Equal(new Vector3(2f, 2f, 2f), follower.transform.localScale);

		anchorObject.SetActive(false);
		Assert.False(follower.gameObject.activeSelf);
	}

	[Fact]
	public void VerticalOnlyDragRelayDropsTheHorizontalAxis()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var decorator = new GameObject("Scroll").AddComponent<DragScrollDecorator>();
		JsonUtility.FromJsonOverwrite("{\"supportsVerticalScrolling\": true}", decorator);
		Vector2 relayed = default;
		decorator.DragEvent.AddListener(delta => relayed = delta);

		decorator.OnBeginDrag(new PointerEventData(null));
		decorator.OnDrag(new PointerEventData(null) { delta = new Vector2(3f, 4f) });
		// Of the drag delta (3, 4), only the vertical 4 is relayed.
		Assert.Equal(new Vector2(0f, 4f), relayed);
		Assert.True(decorator.IsDragActive);
		decorator.OnEndDrag(new PointerEventData(null));
		Assert.False(decorator.IsDragActive);

		// A scroll is active in the frame it is relayed, at its filtered length a second.
		EngineHost.Tick();
		decorator.OnScroll(new PointerEventData(null) { scrollDelta = new Vector2(3f, 4f) });
		Assert.True(decorator.IsScrollActive);
		// Only the vertical 4 of the scroll delta counts, divided by the frame time.
		Assert.Equal(4f / EngineHost.FrameTime, decorator.ScrollVelocity, 3);
		EngineHost.Tick();
		// The next Tick, with no scroll, clears both the active flag and the velocity.
		Assert.False(decorator.IsScrollActive);
		Assert.Equal(0f, decorator.ScrollVelocity);
	}
}
