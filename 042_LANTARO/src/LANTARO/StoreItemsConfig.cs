/*
 * Stores the shop's settings as a Unity asset: sort choices with display labels, the filters each
 * filter group offers, item card prefab variants and experiment parameter names. ItemFilter values
 * are bit flags, so one mask can combine filters.
 */
using System;
using System.Collections.Generic;
using static ExperimentConfig;
using UnityEngine;

namespace LANTARO
{
	public class StoreItemsConfig : ScriptableObject
	{
		private static StoreItemsConfig _instance;

		[Header("Sorting Options")]
		[SerializeField]
		private List<StoreItemsConfig.StoreItemSortFriendlyNameMapping> StoreItemSortCriteriaMetadata;

		[Header("Store Filtering Options")]
		[SerializeField]
		private List<StoreItemsConfig.ItemFilter> StoreItemOwnershipFilterList;

		[SerializeField]
		private List<StoreItemsConfig.ItemFilter> StoreItemSpecialTypeFilterList;

		[SerializeField]
		private List<StoreItemsConfig.ItemFilter> StoreItemRarityFilterList;

		[SerializeField]
		private List<StoreItemsConfig.ItemFilter> StoreItemClothingFilterList;

		[SerializeField]
		private List<StoreItemsConfig.ItemFilter> StoreItemConsumablesFilterList;

		/// <summary>
		/// Has no SerializeField, so Unity does not load it from the asset and it starts null.
		/// </summary>
		private Dictionary<StoreItemsConfig.ItemFilter, string> StoreItemFilterFriendlyNameMapping;

		[Header("Store Item Cards")]
		[SerializeField]
		private List<PrefabVariantMapping> StoreItemCardPrefabVariants;

		[Header("Statsig Experiment Param Names")]
		[SerializeField]
		private StatsigExperimentData statsigExperimentData;

		/// <summary>
		/// Each single filter owns one bit, and the group members below are unions of those bits.
		/// </summary>
		[Flags]
		public enum ItemFilter
		{
			None = 0,
			Purchasable = 1,
			Owned = 2,
			Film = 4,
			Potion = 8,
			Food = 16,
			GiftBox = 32,
			Hat = 64,
			Hair = 128,
			Accessory = 256,
			Torso = 512,
			Glove = 1024,
			OneStar = 2048,
			TwoStar = 4096,
			ThreeStar = 8192,
			FourStar = 16384,
			FiveStar = 32768,
			KOIcon = 65536,
			HairDyes = 131072,
			EquipmentSkin = 262144,
			Featured = 524288,
			New = 1048576,
			Members = 2097152,
			Other = 4194304,
			/// <summary>
			/// Purchasable | Owned, 1 + 2.
			/// </summary>
			OwnershipFilters = 3,
			/// <summary>
			/// Hat through Glove: 64+128+256+512+1024 = 1984.
			/// </summary>
			ClothingTypeFilters = 1984,
			/// <summary>
			/// Film, Potion, Food, GiftBox, KOIcon, HairDyes and Other: 60 + 196608 + 4194304.
			/// </summary>
			ConsumableFilters = 4390972,
			/// <summary>
			/// OneStar through FiveStar.
			/// </summary>
			RarityFilters = 63488,
			/// <summary>
			/// EquipmentSkin, Featured, New and Members.
			/// </summary>
			SpecialTypeFilters = 3932160,
			/// <summary>
			/// ClothingTypeFilters | ConsumableFilters: 1984 + 4390972.
			/// </summary>
			ClothingOrConsumables = 4392956
		}

		[Serializable]
		public struct StoreItemSortFriendlyNameMapping
		{
			public StoreItemsConfig.StoreSortOrder EnumValue;

			public string FriendlyName;
		}

		public enum StoreSortOrder
		{
			Default,
			NewAndFeatured,
			Name_Asc,
			Name_Desc,
			Rarity_Asc,
			Rarity_Desc,
			Price_Asc,
			Price_Desc
		}
	}
}
