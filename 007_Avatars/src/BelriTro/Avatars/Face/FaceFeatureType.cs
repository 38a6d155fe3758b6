/*
 * Face feature kinds: values 0 to 3 are contiguous, while Other stands apart at 10.
 */
namespace BelriTro.Avatars.Face
{
    public enum FaceFeatureType : int
    {
        Eyes = 0,
        Mouth = 1,
        Nose = 2,
        EyeBrows = 3,
        Other = 10
    }
}
