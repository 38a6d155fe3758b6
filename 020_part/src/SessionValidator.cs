public static class SessionValidator
{
    /// <summary>
    /// This public overload takes only the session; the private overload also needs a persistence
    /// view.
    /// </summary>
    public static bool IsSessionValid(SessionSnapshot session)
    {
        bool result;
        result = default;
        return result;
    }

    /// <summary>
    /// The session is passed by reference, so this check sees the caller's own struct and not a
    /// copy.
    /// </summary>
    private static bool IsSessionValid(IPersistenceView persistenceView, ref SessionSnapshot session)
    {
        bool result;
        result = default;
        return result;
    }
}
