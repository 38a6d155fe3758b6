/*
 * Reports whether a ray is blocked, and by which graphic, and whether a selectable allows
 * interaction.
 */
using UnityEngine;
using UnityEngine.UI;

public interface IRaycastFilter
{
	bool BlocksRay(Ray ray, out Graphic blockingGraphic);

	bool CanInteractWith(Selectable selectable);
}
