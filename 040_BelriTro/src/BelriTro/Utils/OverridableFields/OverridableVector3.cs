using System;

namespace BelriTro.Utils.OverridableFields
{
	/// <summary>
	/// A serialized Vector3 setting whose value can be overridden.
	/// </summary>
	[Serializable]
	public struct OverridableVector3
	{
	}
}
