// Stand-in for UnityEngine.EventSystems.IDeselectHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface IDeselectHandler : IEventSystemHandler
	{
		void OnDeselect(BaseEventData eventData);
	}
}
