// Stand-in for UnityEngine.EventSystems.IEndDragHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IEndDragHandler : IEventSystemHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}
}
