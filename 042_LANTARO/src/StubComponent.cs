/*
 * Subclasses InputFieldState without adding members, with a public parameterless constructor.
 */
using UnityEngine;
using UnityEngine.UI;

public class StubComponent : InputFieldState
{
    public StubComponent()
    {
    }
}
