/// <summary>
/// One half of a pair of object-model services; no members of its own.
/// </summary>
public interface PairBase
{
}
