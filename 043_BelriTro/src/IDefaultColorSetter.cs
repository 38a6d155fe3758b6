/*
 * Interface with one method that takes a Unity Color for an implementer to apply as a default RGB
 * color.
 */
using UnityEngine;

public interface IDefaultColorSetter
{
	void TrySetDefaultRGBColor(Color color);
}
