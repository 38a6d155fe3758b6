/*
 * Flag enum where Undirected is 3, the bitwise union of DirectedForward (1) and DirectedBackward
 * (2).
 */
using System;

[Flags]
public enum WireDirection : int {
    None = 0,
    DirectedForward = 1,
    DirectedBackward = 2,
    Undirected = 3
}
