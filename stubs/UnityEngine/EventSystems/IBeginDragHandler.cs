// Stand-in for UnityEngine.EventSystems.IBeginDragHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IBeginDragHandler : IEventSystemHandler
	{
		void OnBeginDrag(PointerEventData eventData);
	}
}
