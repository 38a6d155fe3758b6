/// <summary>
/// Carries the token of the session that was opened.
/// </summary>
public delegate void SessionOpenedHandler(string sessionToken);
