// Stand-in for UnityEngine.EventSystems.IScrollHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IScrollHandler : IEventSystemHandler
	{
		void OnScroll(PointerEventData eventData);
	}
}
