using UnityEngine;
using UnityEngine.EventSystems;

namespace BelriTro.Core.UI
{
	/// <summary>
	/// Relays drag and scroll input from the EventSystem, which calls OnDrag and OnScroll on this
	/// component.
	/// </summary>
	public class DragScrollDecorator : MonoBehaviour, IScrollHandler, IEventSystemHandler, IDragHandler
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

		public bool IsDragActive
		{
			get
			{
				return default(bool);
			}
		}

		public bool IsScrollActive
		{
			get
			{
				return default(bool);
			}
		}

		public float ScrollVelocity
		{
			get
			{
				return 0f;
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
			ScrollEvent.Invoke(FilterScrollAxes(eventData.scrollDelta));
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
