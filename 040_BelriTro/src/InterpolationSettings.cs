using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The interpolation a body uses, and the keys under which it is paused: the body interpolates
/// only while no key holds a pause.
/// </summary>
internal sealed class InterpolationSettings
{
	private readonly HashSet<string> pauses = new HashSet<string>();

	public RigidbodyInterpolation Interpolation = RigidbodyInterpolation.Interpolate;

	/// <summary>
	/// The interpolation to give the body now: none while paused.
	/// </summary>
	public RigidbodyInterpolation Current => pauses.Count > 0 ? RigidbodyInterpolation.None : Interpolation;

	public bool IsPausedBy(string key)
	{
		return pauses.Contains(key);
	}

	public void Pause(string key)
	{
		pauses.Add(key);
	}

	public void Resume(string key)
	{
		pauses.Remove(key);
	}
}
