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
    
    /// <summary>
    /// Moves the renderer's transparent materials (as instances, so shared ones stay) after the
    /// default transparent queue, where UI draws them on top.
    /// </summary>
    public void SetIsInUI()
    {
        if (_renderingUI)
        {
            return;
        }
        _renderingUI = true;
        foreach (Material material in targetRenderer.materials)
        {
            if (material != null && material.renderQueue >= MinTransparentRenderQueue)
            {
                material.renderQueue = UITransparentRenderQueue;
            }
            _instances.Add(material);
        }
    }

    private void OnDestroy()
    {
        foreach (Material instance in _instances)
        {
            Destroy(instance);
        }
        _instances.Clear();
    }
}
