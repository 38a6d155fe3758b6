/*
 * Provides a static hook that Unity calls before the first scene loads and keeps through code
 * stripping; its body is empty, so it registers nothing.
 */
using UnityEngine;
using global::Unity.Properties;
using global::Unity.Properties.Adapters.Contravariant;
using global::Unity.Properties.Internal;

namespace Unity.Properties.Generated
{
  internal class PropertyBagRegistry
  {
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    [global::UnityEngine.Scripting.PreserveAttribute]
    public static void Initialize()
    {
    }
  }
}
