using UnityEngine;

/// <summary>
/// How a UI element scales with the screen: by the screen's longest side while ScalePerLongest
/// is set.
/// </summary>
public class ScaleShifter : MonoBehaviour
{
	[SerializeField]
	private bool scalePerLongest = true;

	public bool ScalePerLongest
	{
		get => scalePerLongest;
		set => scalePerLongest = value;
	}
}
