/// <summary>
/// The NetworkedMember attribute under its obfuscated name.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public sealed class LHIFMDOIFFAAttribute : NetworkedMemberAttribute
{
}
