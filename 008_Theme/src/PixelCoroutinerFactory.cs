using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for code that has no MonoBehaviour of its own, on a host object kept across
/// scenes.
/// </summary>
public class PixelCoroutinerFactory
{
	public enum PixelProcessorTypes
	{
		UPDATE
	}

	public static readonly PixelCoroutinerFactory INSTANCE = new PixelCoroutinerFactory();

	private PixelCoroutiner host;

	public Coroutine StartPixelCoroutine(IEnumerator routine, PixelProcessorTypes processorType)
	{
		if (host == null)
		{
			GameObject go = new GameObject("PixelCoroutiner");
			Object.DontDestroyOnLoad(go);
			host = go.AddComponent<PixelCoroutiner>();
		}
		return host.StartCoroutine(routine);
	}

	private sealed class PixelCoroutiner : MonoBehaviour
	{
	}
}
