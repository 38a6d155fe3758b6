/// <summary>
/// Holds the error texts for subgraph deserialization: one for a failed corruption check, one for a
/// failure after that check passed.
/// </summary>
public static class SubgraphMessages
{
    public const string CorruptMessage = "The connectable subgraph being deserialized is corrupt.";

    public const string DeserializeFailedMessage = "The connectable subgraph failed to deserialize, even though it passed the corruption check.";
}
