/// <summary>
/// A facial feature an outfit can override.
/// </summary>
public enum FacialFeature
{
}
