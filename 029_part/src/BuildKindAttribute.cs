/*
 * Attribute carrying a label and a set of build kinds, which the constructor stores in read-only
 * fields.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000003")]
[Il2CppDummyDll.Attribute(Name = "AttributeUsageAttribute", RVA = "0xD25D0", Offset = "0xD19D0")]
[Il2CppDummyDll.Attribute(Name = "MeansImplicitUseAttribute", RVA = "0xD25D0", Offset = "0xD19D0")]
public class BuildKindAttribute : System.Attribute
{
	[Token(Token = "0x4000006")]
	[FieldOffset(Offset = "0x10")]
	public readonly string Label;

	[Token(Token = "0x4000007")]
	[FieldOffset(Offset = "0x18")]
	public readonly BuildKind Kinds;

	public BuildKindAttribute(string label, BuildKind kinds)
	{
		Label = label;
		// Kinds may hold several flags at once, for example Release | Debug gives 3.
		Kinds = kinds;
	}
}
