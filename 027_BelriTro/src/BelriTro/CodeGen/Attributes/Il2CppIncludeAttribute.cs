namespace BelriTro.CodeGen.Attributes
{
	/// <summary>
	/// Keeps the type in an IL2CPP build.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Struct | System.AttributeTargets.Class)]
	public sealed class Il2CppIncludeAttribute : System.Attribute
	{
	}
}
