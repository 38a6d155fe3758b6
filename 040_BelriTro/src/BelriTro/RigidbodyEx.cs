using UnityEngine;

namespace BelriTro
{
	/// <summary>
	/// The game's extended rigid body component; hand, input and effect events pass it to say which
	/// body they concern.
	/// </summary>
	public class RigidbodyEx : MonoBehaviour
	{
	}
}
