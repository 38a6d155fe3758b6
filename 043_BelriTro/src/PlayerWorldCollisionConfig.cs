/*
 * Holds one HeadVisibilityMode value, set in the inspector as the player collision type.
 */
using UnityEngine;

public class PlayerWorldCollisionConfig : MonoBehaviour
{
	[SerializeField]
	private HeadVisibilityMode playerCollisionType;
}
