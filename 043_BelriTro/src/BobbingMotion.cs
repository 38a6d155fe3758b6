/*
 * Holds inspector settings for bobbing along one chosen axis (amount, speed, world or local space)
 * plus an elapsed time; runs in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BobbingMotion : MonoBehaviour
{
	[SerializeField]
	private BobbingMotion.BobDirection bobAxis;

	[SerializeField]
	private float scaleBobAmount;

	[SerializeField]
	private float scaleBobSpeed;

	[SerializeField]
	private bool inWorldSpace;

	private float bobTime;

	public enum BobDirection
	{
		X,
		Y,
		Z
	}
}
