// Stand-in for UnityEngine.EventSystems.IDragHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IDragHandler : IEventSystemHandler
	{
		void OnDrag(PointerEventData eventData);
	}
}
