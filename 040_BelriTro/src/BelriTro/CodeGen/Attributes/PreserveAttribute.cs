using System;

namespace BelriTro.CodeGen.Attributes
{
	/// <summary>
	/// Keeps a generated type from being stripped from the build when nothing references it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class PreserveAttribute : Attribute
	{
	}
}
