/*
 * Gives controllers of a view component T a serialized ImposterRawImage that subclasses can use.
 */
using BelriTro.Imposters;
using UnityEngine;

public abstract class ImposterRawImageControllerImpl<T> : LANTARO.Data.ControllerImplementation<T> where T : class, IViewComponent
{
    [SerializeField]
    [UnityObj]
    protected ImposterRawImage imposterRawImage;

    protected ImposterRawImageControllerImpl()
    {
    }
}
