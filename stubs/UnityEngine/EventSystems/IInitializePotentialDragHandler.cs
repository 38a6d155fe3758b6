// Stand-in for UnityEngine.EventSystems.IInitializePotentialDragHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IInitializePotentialDragHandler : IEventSystemHandler
	{
		void OnInitializePotentialDrag(PointerEventData eventData);
	}
}
