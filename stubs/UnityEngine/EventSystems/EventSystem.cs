// Stand-in for UnityEngine.EventSystems.EventSystem: the current input router; no input is read,
// so events reach handlers only when called.
namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }
	}
}
