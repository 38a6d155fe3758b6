/*
 * Index and ObscuredMode state that only this class can change.
 */
using System;

public partial class StateContainer
{
    public int Index { get; private set; }

    public ObscuredMode CurrentState { get; private set; }

    /// <summary>
    /// Shared instance with index 0 and the enum's default value.
    /// </summary>
    public static readonly StateContainer Default = new StateContainer(0, default);

    public StateContainer(int index, ObscuredMode state)
    {
        Index = index;
        CurrentState = state;
    }
}
