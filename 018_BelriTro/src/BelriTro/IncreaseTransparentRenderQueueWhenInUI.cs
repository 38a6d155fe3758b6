using UnityEngine;

using System.Collections.Generic;

namespace BelriTro;

public class IncreaseTransparentRenderQueueWhenInUI : MonoBehaviour
{
    [SerializeField] private UnityEngine.Renderer targetRenderer;
    /// <summary>
    /// Unity counts render queues above 2500 as transparent; 3500 falls after the default
    /// Transparent queue of 3000 and before Overlay at 4000.
    /// </summary>
    private const int MinTransparentRenderQueue = 2500;
    private const int UITransparentRenderQueue = 3500;

    private readonly List<Material> _instances = [];

    private bool _renderingUI;
    
    public void SetIsInUI()
    {
    }

    private void OnDestroy()
    {
    }
}
