using UnityEngine;

namespace BelriTro.Datastructures.Singletons.Runtime;

/// <summary>
/// A behaviour of which one lives at a time: the first to awake is Instance until it is destroyed;
/// a later one destroys itself.
/// </summary>
public abstract class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Debug.LogWarning("A second " + typeof(T).Name + " was destroyed; one already exists.");
            Destroy(this);
            return;
        }
        Instance = (T)this;
    }

    protected virtual void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
