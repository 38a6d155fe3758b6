// Stand-in for UnityEngine.UI.AspectRatioFitter: the width-to-height ratio to keep, as plain state;
// no layout is computed.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class AspectRatioFitter : UIBehaviour
	{
		public float aspectRatio { get; set; } = 1f;
	}
}
