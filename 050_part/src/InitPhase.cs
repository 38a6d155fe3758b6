/*
 * Flag values for the setup phases; All combines the four setup flags, 1+2+4+8=15.
 */
using System;

[Flags]
public enum InitPhase {
    InitInternal = 1,
    InitReferences = 2,
    InitExternal = 4,
    PostInit = 8,
    Uninitialized = 0,
    Initialized = 16,
    ScopeChange = 32,
    All = 15
}
