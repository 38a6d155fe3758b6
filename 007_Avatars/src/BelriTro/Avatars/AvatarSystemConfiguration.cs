using UnityEngine;

namespace BelriTro.Avatars
{
    /// <summary>
    /// Configuration asset for the avatar system.
    /// </summary>
    public class AvatarSystemConfiguration : ScriptableObject
    {
        /// <summary>
        /// Prefab containing the full body avatar.
        /// </summary>
        public GameObject AvatarPrefab;

        /// <summary>
        /// Prefix to identify the avatar prefab when instantiated.
        /// </summary>
        public string AvatarIdentifierPrefix;

        /// <summary>
        /// Returns the identifier unchanged, so AvatarIdentifierPrefix is not applied here.
        /// </summary>
        public string GetAvatarIdentifier(string identifier) => identifier;
    }
}
