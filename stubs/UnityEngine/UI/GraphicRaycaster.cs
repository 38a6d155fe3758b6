// Stand-in for UnityEngine.UI.GraphicRaycaster: finds the Graphics under a pointer; no raycasts
// are made here, only its enabled state is kept.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class GraphicRaycaster : UIBehaviour
	{
	}
}
