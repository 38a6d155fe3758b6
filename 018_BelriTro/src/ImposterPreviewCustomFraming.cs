using UnityEngine;
using BelriTro.Core.DataStructures;

/// <summary>
/// Unity saves both public framing fields by name with the scene, so renaming either loses stored
/// values.
/// </summary>
public class ImposterPreviewCustomFraming : MonoBehaviour, IImposter
{
    private const float Radius = 0.05f;

    [SerializeField] public ReferencePoint ImposterPreviewCamera;
    public float orthographicSize;

    public void PrepareImposter(ImposterData data)
    {
    }

    public void SetReferencePoint(Vector3 position, Quaternion rotation)
    {
    }

    void OnDrawGizmosSelected()
    {
    }

    void OnValidate()
    {
    }
}
