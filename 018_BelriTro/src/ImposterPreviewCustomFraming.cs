using UnityEngine;
using BelriTro.Core.DataStructures;

/// <summary>
/// Unity saves both public framing fields by name with the scene, so renaming either loses stored
/// values.
/// </summary>
public class ImposterPreviewCustomFraming : MonoBehaviour, IImposterPreparer
{
    private const float Radius = 0.05f;

    [SerializeField] public ReferencePoint ImposterPreviewCamera;
    public float orthographicSize;

    /// <summary>
    /// Frames the imposter from the saved preview camera point instead of the default framing.
    /// </summary>
    public void PrepareImposter(ImposterContext data)
    {
        data.CameraPoint = ImposterPreviewCamera;
        data.OrthographicSize = orthographicSize;
    }

    public void SetReferencePoint(Vector3 position, Quaternion rotation)
    {
        ImposterPreviewCamera = new ReferencePoint(position, rotation);
    }

    void OnDrawGizmosSelected()
    {
    }

    void OnValidate()
    {
    }
}
