/*
 * Flag enum whose values are separate bits (1 to 16), so several connection kinds can combine in
 * one int.
 */
using System;

[Flags]
public enum ConnectionKind : int {
    NormalToNormal = 1,
    NormalToVirtual = 2,
    VirtualToNormal = 4,
    RootToVirtual = 8,
    RootToNormal = 16,
}
