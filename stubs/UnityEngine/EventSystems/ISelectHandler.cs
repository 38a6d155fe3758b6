// Stand-in for UnityEngine.EventSystems.ISelectHandler: called with the event by whoever routes input.
namespace UnityEngine.EventSystems
{
	public interface ISelectHandler : IEventSystemHandler
	{
		void OnSelect(BaseEventData eventData);
	}
}
