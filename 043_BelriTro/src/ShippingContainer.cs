/*
 * Public, inspector-set arrays of part root GameObjects and LOD mesh renderers.
 */
using UnityEngine;

public class ShippingContainer : MonoBehaviour
{
	[SerializeField]
	public GameObject[] partRoots;

	[SerializeField]
	public MeshRenderer[] lodRenderers;
}
