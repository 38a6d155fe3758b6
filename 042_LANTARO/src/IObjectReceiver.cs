/*
 * Takes a root GameObject handed over by the caller.
 */
using UnityEngine;

public interface IObjectReceiver
{
    void Accept(GameObject rootObject);
}
