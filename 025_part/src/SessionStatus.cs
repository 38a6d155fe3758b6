namespace RecNet.Permissions
{
    /// <summary>
    /// Where a vote-kick session stands.
    /// </summary>
    public enum SessionStatus
    {
        None,
        Voting,
        Finished
    }
}
