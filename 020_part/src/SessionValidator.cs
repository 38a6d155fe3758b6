public static class SessionValidator
{
    /// <summary>
    /// This public overload takes only the session; the private overload also needs a persistence
    /// view.
    /// Valid when ready, with a client and a view cache whose views are all valid.
    /// </summary>
    public static bool IsSessionValid(SessionSnapshot session)
    {
        if (!session.IsReady || session.Client == null || session.ViewCache == null)
        {
            return false;
        }
        foreach (IPersistenceView view in session.ViewCache.Views)
        {
            if (!IsSessionValid(view, ref session))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The session is passed by reference, so this check sees the caller's own struct and not a
    /// copy.
    /// A view is valid when the session's mapping gives its id (it was remapped on load).
    /// </summary>
    private static bool IsSessionValid(IPersistenceView persistenceView, ref SessionSnapshot session)
    {
        return persistenceView != null && session.Mapping != null && session.Mapping.ContainsValue(persistenceView.ViewId);
    }
}
