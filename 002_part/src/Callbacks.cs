/// <summary>
/// Declares two delegates: a parameterless void callback and a generic mapper from T to object.
/// </summary>
[Marker]
public delegate void VoidCallback();

public delegate object ObjectMapper<T>(T source);
