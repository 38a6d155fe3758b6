// Stand-in for UnityEngine.UI.Selectable: a UI element that can be selected, as plain state. The
// game's Selectable also raises onSelect and onDeselect when selection reaches it.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour, ISelectHandler, IDeselectHandler
	{
		public bool interactable { get; set; } = true;

		public UnityEvent<BaseEventData> onSelect { get; set; } = new UnityEvent<BaseEventData>();

		public UnityEvent<BaseEventData> onDeselect { get; set; } = new UnityEvent<BaseEventData>();

		public virtual bool IsInteractable()
		{
			return interactable;
		}

		public virtual void OnSelect(BaseEventData eventData)
		{
			onSelect.Invoke(eventData);
		}

		public virtual void OnDeselect(BaseEventData eventData)
		{
			onDeselect.Invoke(eventData);
		}

		/// <summary>The tints of its states; nothing is drawn.</summary>
		public ColorBlock colors { get; set; }

		/// <summary>How keys and pads move the selection from here; no input is read.</summary>
		public Navigation navigation { get; set; }
	}
}
