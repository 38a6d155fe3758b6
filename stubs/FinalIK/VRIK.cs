// Stand-in for RootMotion.FinalIK.VRIK (Final IK): a component type the game references; no IK runs.
using UnityEngine;

namespace RootMotion.FinalIK
{
	public class VRIK : MonoBehaviour
	{
	}
}
