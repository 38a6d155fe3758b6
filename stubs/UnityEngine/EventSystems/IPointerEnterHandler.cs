// Stand-in for UnityEngine.EventSystems.IPointerEnterHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}
}
