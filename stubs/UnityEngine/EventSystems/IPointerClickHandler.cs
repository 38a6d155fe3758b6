// Stand-in for UnityEngine.EventSystems.IPointerClickHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
