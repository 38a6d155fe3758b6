// Stand-in for Photon.Pun.PhotonView: a component type the game references; no network.
using UnityEngine;

namespace Photon.Pun
{
	public class PhotonView : MonoBehaviour
	{
	}
}
