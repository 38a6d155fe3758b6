using System;

namespace BelriTro.Core.Creation
{
    /// <summary>
    /// The id of a creation material: the shader uniform id, as System.Guid.ToString("D") writes it.
    /// </summary>
    [Serializable]
    public struct MaterialKey
    {
        public string Id;
    }
}
