/// <summary>
/// How a batch or a session of the world is loaded.
/// </summary>
public struct LoadOptions
{
}
