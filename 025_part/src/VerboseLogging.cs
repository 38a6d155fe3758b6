using UnityEngine;

namespace BelriTro.NoEngine.Common.Runtime
{
    /// <summary>
    /// Log lines tagged with their category.
    /// </summary>
    public static class VerboseLogging
    {
        public static void Log(string message, LogCategories category)
        {
            Debug.Log("[" + category + "] " + message);
        }
    }
}
