// Stand-in for UnityEngine.EventSystems.IPointerUpHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
