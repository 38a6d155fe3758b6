/*
 * Adds an index to an object instance's lifecycle information.
 */
using System;

public interface IInstanceInfo : IObjectLifecycle
{
    int Index { get; }
}
