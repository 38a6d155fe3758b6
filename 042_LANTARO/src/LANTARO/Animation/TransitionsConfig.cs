/*
 * A Resources-loaded singleton asset that maps each TransitionKind to an audio clip pool config.
 * Instance loads the asset on first access. GetPoolConfig builds a lookup dictionary from the
 * serialized entries on its first call and then looks up the requested kind. A kind with no entry
 * yields the default value, which is null for a reference type.
 */
using System.Collections.Generic;
using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Animation
{
    public class TransitionsConfig : ScriptableObject
    {
        private static TransitionsConfig _instance;
        /// <summary>
        /// Once this is set, the dictionary is never rebuilt, so entries changed after the first
        /// lookup are not seen.
        /// </summary>
        private System.Boolean isInitialized;
        private Dictionary<TransitionKind, BelriTroAudioClipPoolConfig> prefabsByTransitionAudioClips;
        [SerializeField]
        private List<AudioClipEntry> audioClips;

        /// <summary>
        /// The asset shipped as Resources/TransitionsConfig, loaded when first asked for; null when
        /// none ships.
        /// </summary>
        public static TransitionsConfig Instance
        {
            get
            {
                // While no asset loads, every access retries Resources.Load.
                if (_instance == null)
                {
                    _instance = Resources.Load<TransitionsConfig>(nameof(TransitionsConfig));
                }
                return _instance;
            }
        }

        private void Initialize()
        {
            prefabsByTransitionAudioClips = new Dictionary<TransitionKind, BelriTroAudioClipPoolConfig>();
            foreach (AudioClipEntry entry in AudioClips)
            {
                // The indexer overwrites, so when two entries share a kind the later entry's
                // config is kept.
                prefabsByTransitionAudioClips[entry.TransitionAudioClip] = entry.AudioClipPoolConfig;
            }
            isInitialized = true;
        }

        public BelriTroAudioClipPoolConfig GetPoolConfig(TransitionKind transitionKind)
        {
            if (!isInitialized)
            {
                Initialize();
            }
            // TryGetValue sets config to its default when the kind is missing, and that default is
            // returned.
            prefabsByTransitionAudioClips.TryGetValue(transitionKind, out BelriTroAudioClipPoolConfig config);
            return config;
        }

        [System.Serializable]
        public class AudioClipEntry
        {
            [SerializeField]
            private TransitionKind transitionAudioClip;
            [SerializeField]
            private BelriTroAudioClipPoolConfig audioClipPoolConfig;

            public TransitionKind TransitionAudioClip
            {
                get
                {
                    return transitionAudioClip;
                }
            }

            public BelriTroAudioClipPoolConfig AudioClipPoolConfig
            {
                get
                {
                    return audioClipPoolConfig;
                }
            }
        }

        public IReadOnlyList<AudioClipEntry> AudioClips
        {
            get
            {
                // A null list counts as empty, so Initialize builds an empty dictionary and every
                // lookup misses.
                return audioClips ?? new List<AudioClipEntry>();
            }
        }
    }
}
