// Stand-in for UnityEngine.EventSystems.EventTrigger: a list of entries, each calling its listeners
// when the event of its kind reaches this component.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Unlike Unity's EventTrigger, this stub handles only these nine event kinds, so begin drag,
	/// end drag, drop, move, submit, cancel and update-selected events never reach its entries.
	/// </summary>
	public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
		IPointerClickHandler, IDragHandler, IScrollHandler, ISelectHandler, IDeselectHandler
	{
		[Serializable]
		public class TriggerEvent : UnityEvent<BaseEventData>
		{
		}

		[Serializable]
		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;

			public TriggerEvent callback = new TriggerEvent();
		}

		[SerializeField]
		private List<Entry> m_Delegates = new List<Entry>();

		public List<Entry> triggers
		{
			get => m_Delegates;
			set => m_Delegates = value;
		}

		private void Execute(EventTriggerType id, BaseEventData eventData)
		{
			foreach (Entry entry in m_Delegates.ToArray())
			{
				if (entry.eventID == id)
				{
					entry.callback?.Invoke(eventData);
				}
			}
		}

		public virtual void OnPointerEnter(PointerEventData eventData) => Execute(EventTriggerType.PointerEnter, eventData);

		public virtual void OnPointerExit(PointerEventData eventData) => Execute(EventTriggerType.PointerExit, eventData);

		public virtual void OnPointerDown(PointerEventData eventData) => Execute(EventTriggerType.PointerDown, eventData);

		public virtual void OnPointerUp(PointerEventData eventData) => Execute(EventTriggerType.PointerUp, eventData);

		public virtual void OnPointerClick(PointerEventData eventData) => Execute(EventTriggerType.PointerClick, eventData);

		public virtual void OnDrag(PointerEventData eventData) => Execute(EventTriggerType.Drag, eventData);

		public virtual void OnScroll(PointerEventData eventData) => Execute(EventTriggerType.Scroll, eventData);

		public virtual void OnSelect(BaseEventData eventData) => Execute(EventTriggerType.Select, eventData);

		public virtual void OnDeselect(BaseEventData eventData) => Execute(EventTriggerType.Deselect, eventData);
	}
}
