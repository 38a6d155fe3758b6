// Stand-in for the UI rings package's graphic: the ring layers it draws, as plain state; nothing
// is drawn.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UIRings
{
	public class RingsGraphic : MaskableGraphic
	{
		public List<RingLayer> layers = new List<RingLayer>();
	}
}
