/// <summary>
/// A camera layer that an effect can be begun on.
/// </summary>
public enum CameraLayer
{
}
