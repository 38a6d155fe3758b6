using UnityEngine;

/// <summary>
/// Default anchor values: the centred normalized position, no offset and no rotation.
/// </summary>
public static class HCPHDPHANJJ
{
	public static readonly Vector2 KKMJLAFKFBK = new Vector2(0f, 0f);

	public static readonly Vector3 LCKBDMLLPGG = Vector3.zero;

	public static readonly Vector3 GMOBANPBELO = Vector3.zero;
}
