/// <summary>
/// Carries the message of the error the platform raised.
/// </summary>
public delegate void ErrorRaisedHandler(string message);
