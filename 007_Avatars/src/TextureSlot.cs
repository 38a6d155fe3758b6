/// <summary>
/// Texture slots numbered 0 to 3; default(TextureSlot) is None.
/// </summary>
public enum TextureSlot : int
{
    None = 0,
    HairTexture = 1,
    BeardTexture = 2,
    UGCShirtTexture = 3
}
