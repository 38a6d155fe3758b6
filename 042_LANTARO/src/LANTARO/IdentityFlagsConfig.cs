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

		public static IdentityFlagsConfig Instance
		{
			get
			{
				return null;
			}
		}

		private void Awake()
		{
		}

		/// <summary>
		/// Returns the sprite mapped to this badge in the dictionary.
		/// </summary>
		public Sprite GetFlagSprite(IdentityFlag flag)
		{
			return null;
		}
	}
}
