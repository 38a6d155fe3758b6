/// <summary>
/// The SerializedMember attribute under its obfuscated name.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public sealed class KOCHDIKDLDLAttribute : SerializedMemberAttribute
{
}
