using UnityEngine;
using UnityEngine.EventSystems;

namespace BelriTro.Core.UI
{
	/// <summary>
	/// Relays drag and scroll input from the EventSystem, which calls OnDrag and OnScroll on this
	/// component (and OnBeginDrag and OnEndDrag around a drag).
	/// </summary>
	public class DragScrollDecorator : MonoBehaviour, IScrollHandler, IEventSystemHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
	{
		[SerializeField]
		private RectTransform rectTransform;

		/// <summary>
		/// The two axis flags select which scroll axes are kept; a disabled axis is dropped from
		/// the delta.
		/// </summary>
		[SerializeField]
		private bool supportsHorizontalScrolling;

		[SerializeField]
		private bool supportsVerticalScrolling;

		public readonly EventSignal<Vector2> DragEvent = new EventSignal<Vector2>();

		public readonly EventSignal<Vector2> ScrollEvent = new EventSignal<Vector2>();

		private bool isDragging;

		/// <summary>
		/// The frame of the last relayed scroll and its delta.
		/// </summary>
		private int lastScrollFrame = -1;

		private Vector2 lastScrollDelta;

		/// <summary>
		/// True between a begin-drag and its end-drag.
		/// </summary>
		public bool IsDragActive
		{
			get
			{
				return isDragging;
			}
		}

		/// <summary>
		/// True in a frame in which a scroll was relayed.
		/// </summary>
		public bool IsScrollActive
		{
			get
			{
				return lastScrollFrame == Time.frameCount;
			}
		}

		/// <summary>
		/// The speed of this frame's relayed scroll, in scroll units a second; 0 in a frame without
		/// one.
		/// </summary>
		public float ScrollVelocity
		{
			get
			{
				return IsScrollActive ? lastScrollDelta.magnitude / Time.unscaledDeltaTime : 0f;
			}
		}

		public RectTransform ScrollContent
		{
			get
			{
				return rectTransform;
			}
		}

		/// <summary>
		/// The EventSystem invokes this for each pointer move while a drag is in progress.
		/// </summary>
		public void OnDrag(PointerEventData eventData)
		{
			DragEvent.Invoke(FilterScrollAxes(eventData.delta));
		}

		public void OnScroll(PointerEventData eventData)
		{
			lastScrollFrame = Time.frameCount;
			lastScrollDelta = FilterScrollAxes(eventData.scrollDelta);
			ScrollEvent.Invoke(lastScrollDelta);
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			isDragging = true;
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			isDragging = false;
		}

		/// <summary>
		/// Takes a scroll delta and returns it limited to the enabled axes.
		/// </summary>
		private Vector2 FilterScrollAxes(Vector2 delta)
		{
			return new Vector2(supportsHorizontalScrolling ? delta.x : 0f, supportsVerticalScrolling ? delta.y : 0f);
		}
	}
}
