/// <summary>
/// Describes a component container; no caller reads a member of it yet.
/// </summary>
public interface IMetadata
{
}
