using System;
using UnityEngine;

namespace LANTARO
{
	/// <summary>
	/// How a popup is shown: placed by a target, and whom it tells what was picked.
	/// </summary>
	public class AnchoredPopup
	{
		public RectTransform Target;

		public CanvasPositioner.CanvasPositionerPlacement Placement;

		public Action<string> OnSelected;
	}
}
