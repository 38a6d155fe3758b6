using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Il2CppDummyDll;

[DebuggerDisplay("m_Length={m_Length}")]
public sealed partial class NativeList2<T> : IDisposable, IEnumerable<T>, IEnumerable where T : struct
{
}
