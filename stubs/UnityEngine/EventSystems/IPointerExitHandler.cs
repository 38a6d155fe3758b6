// Stand-in for UnityEngine.EventSystems.IPointerExitHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}
