// Stand-in for UnityEngine.EventSystems.BaseEventData: the data an input event carries.
namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}
}
