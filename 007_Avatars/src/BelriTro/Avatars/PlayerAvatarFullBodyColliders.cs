/*
 * Turns every collider under a root object on or off together. The collider array is fetched on
 * first use and then cached, so colliders added later are missed.
 */
using UnityEngine;

namespace BelriTro.Avatars
{
    public class PlayerAvatarFullBodyColliders : MonoBehaviour
    {
        private AvatarBoneSet boneSet;

        private Collider[] colliders;

        [SerializeField]
        private GameObject RootGameObject;

        private Collider[] Colliders => colliders ?? (colliders = RootGameObject.GetComponentsInChildren<Collider>());

        /// <summary>
        /// Without a root set, the colliders are looked for under this object.
        /// </summary>
        private void Awake()
        {
            if (RootGameObject == null)
            {
                RootGameObject = gameObject;
            }
        }

        public void UpdateBones(AvatarBoneSet bones)
        {
            boneSet = bones;
        }

        public void SetCollidersEnabled(bool isEnabled)
        {
            // Precondition: with no root assigned, calling this before Awake makes the lazy lookup
            // run on a null root.
            for (int i = 0; i < Colliders.Length; i++)
            {
                Colliders[i].enabled = isEnabled;
            }
        }
    }
}
