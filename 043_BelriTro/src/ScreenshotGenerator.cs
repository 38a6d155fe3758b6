/*
 * Unity component that requires a Camera on its GameObject and stores width, height, an anti-alias
 * level and an alpha flag, with no methods.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class ScreenshotGenerator : MonoBehaviour
{
	public int Width;

	public int Height;

	public int AntiAliasLevel;

	public bool UseAlpha;
}
