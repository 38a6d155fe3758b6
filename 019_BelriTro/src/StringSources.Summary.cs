using System.Runtime.CompilerServices;
using Il2CppDummyDll;

/// <summary>
/// Holder of shared string constants.
/// </summary>
public static partial class StringSources
{
}
