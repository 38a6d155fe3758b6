using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
	public class IdentityFlagsConfig : ScriptableObject
	{
		[Serializable]
		public struct IdentityFlagImageMapping
		{
			public IdentityFlag IdentityFlagsEnum;

			public Sprite IdentityFlagSprite;
		}

		private static IdentityFlagsConfig _instance;

		/// <summary>
		/// Each badge should appear once here, since the list is turned into a lookup dictionary.
		/// </summary>
		[Header("RecNetIdentity flag enum - sprite pairs")]
		[SerializeField]
		private List<IdentityFlagImageMapping> IdentityFlagImageMappings;

		private Dictionary<IdentityFlag, Sprite> identifyFlagImageDictionary;

		/// <summary>
		/// The asset shipped as Resources/IdentityFlagsConfig, loaded when first asked for.
		/// </summary>
		public static IdentityFlagsConfig Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = Resources.Load<IdentityFlagsConfig>(nameof(IdentityFlagsConfig));
				}
				return _instance;
			}
		}

		/// <summary>
		/// Builds the badge lookup from the serialized pairs.
		/// </summary>
		private void Awake()
		{
			identifyFlagImageDictionary = new Dictionary<IdentityFlag, Sprite>();
			foreach (IdentityFlagImageMapping mapping in IdentityFlagImageMappings)
			{
				identifyFlagImageDictionary[mapping.IdentityFlagsEnum] = mapping.IdentityFlagSprite;
			}
		}

		/// <summary>
		/// Returns the sprite mapped to this badge in the dictionary; null when none is.
		/// </summary>
		public Sprite GetFlagSprite(IdentityFlag flag)
		{
			identifyFlagImageDictionary.TryGetValue(flag, out Sprite sprite);
			return sprite;
		}
	}
}
