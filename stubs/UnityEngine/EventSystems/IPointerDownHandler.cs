// Stand-in for UnityEngine.EventSystems.IPointerDownHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
