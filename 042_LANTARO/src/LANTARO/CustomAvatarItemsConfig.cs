/*
 * Holds designer-edited lists for a custom avatar item browser, loaded once from Resources through
 * the static Instance, and turns them into dropdown data. Sort mappings are ordered by enum value
 * so that a dropdown's option index can be read back as an index into the returned mapping list.
 * Filter lists are chosen by a group value and paired with on/off states read from a bit mask of
 * active filters. An editor-only check logs listed filters whose bits fall outside their list's
 * group. Item card prefabs are looked up by variant name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

namespace LANTARO
{
    public class CustomAvatarItemsConfig : ScriptableObject
    {
        /// <summary>
        /// Cache for Instance; when no asset is found under that name, Resources.Load returns null,
        /// so the getter tries the load again on every access.
        /// </summary>
        private static CustomAvatarItemsConfig _instance;

        /// <summary>
        /// The asset shipped as Resources/CustomAvatarItemsConfig, loaded when first asked for.
        /// </summary>
        public static CustomAvatarItemsConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = Resources.Load<CustomAvatarItemsConfig>(nameof(CustomAvatarItemsConfig));
                }
                return _instance;
            }
        }

        [Header("Ugc Report Category Friendly Name Mappings")]
        [SerializeField] private List<UgcReportCategoryFriendlyNameMapping> ugcReportCategoryList;
        
        public IReadOnlyList<UgcReportCategoryFriendlyNameMapping> UgcReportCategoryList => ugcReportCategoryList;
        
        [Header("Permission Friendly Name Mappings")]
        [SerializeField] private List<CustomAvatarItemPermissionFriendlyNameMapping> customAvatarItemPermissionList;

        public IReadOnlyList<CustomAvatarItemPermissionFriendlyNameMapping> CustomAvatarItemPermissionList => customAvatarItemPermissionList;

        [Header("Sort Criteria Metadata")]
        [SerializeField] private List<CustomAvatarItemSortFriendlyNameMapping> CustomAvatarItemSearchOrderingMetadata;

        [Header("Ownership Filters")]
        [SerializeField] private List<CustomAvatarItemFilter> CustomAvatarItemOwnershipFilterList;

        [Header("Featured Status Filters")]
        [SerializeField] private List<CustomAvatarItemFilter> CustomAvatarItemFeaturedStatusFilterList;

        [Header("Clothing Filters")]
        [SerializeField] private List<CustomAvatarItemFilter> CustomAvatarItemClothingFilterList;

        [Header("Item Card Prefab Variants")]
        [SerializeField] private List<ExperimentConfig.PrefabVariantMapping> CustomAvatarItemCardPrefabVariants;

        [Header("Statsig Experiment Data")]
        [SerializeField] private ExperimentConfig.StatsigExperimentData statsigExperimentData;

        ///<summary>
        /// Defines a mapping between a report category enum value and a friendly name string.
        ///</summary>
        [Serializable]
        public struct UgcReportCategoryFriendlyNameMapping
        {
            public HCBMPIMLLGH.UgcReportCategory EnumValue;
            public string FriendlyName;
        }
        
        ///<summary>
        /// Defines a mapping between a permission enum value and its info.
        ///</summary>
        [Serializable]
        public class CustomAvatarItemPermissionFriendlyNameMapping
        {
            public DHCAONBLMIK.CustomAvatarItemPermission EnumValue;
            public string FriendlyName;
            public string Description;
        }

        /// <summary>
        /// Builds two index-aligned lists, so a dropdown option at index i stands for
        /// sortCriteria[i]. Both lists are new on each call, and the serialized list keeps its
        /// edited order.
        /// </summary>
        public void GetSortOptions(
            out List<CustomAvatarItemSortFriendlyNameMapping> sortCriteria,
            out List<TMP_Dropdown.OptionData> optionsList)
        {
            // OrderBy is stable, so entries are ordered by enum value, not by their position in
            // the asset, and duplicate values keep their listed order.
            sortCriteria = CustomAvatarItemSearchOrderingMetadata.OrderBy(sc => sc.EnumValue).ToList();
            optionsList = sortCriteria.Select(m => new TMP_Dropdown.OptionData(m.FriendlyName)).ToList();
        }

        public void GetSortMappings(out List<CustomAvatarItemSortFriendlyNameMapping> sortCriteria)
        {
            sortCriteria = CustomAvatarItemSearchOrderingMetadata.OrderBy(sc => sc.EnumValue).ToList();
        }
        
        /// <summary>
        /// The text shown for a filter: its name.
        /// </summary>
        public string GetFilterLabel(CustomAvatarItemFilter filter)
        {
            // For a single flag this gives its name, such as Owned. Purchasable | Owned (24) has
            // its own name and gives OwnershipFilters, while Featured | Torso (5) gives the
            // comma-joined "Featured, Torso".
            return filter.ToString();
        }

        /// <summary>
        /// Fills filterStates with the filters listed for one group (ownership, featured status or
        /// item type), each marked active when its bit is set in activeFilters.
        /// </summary>
        public void CollectFilterMatches(
            ref List<(CustomAvatarItemFilter filter, bool isActive)> filterStates,
            CustomAvatarItemFilter filterGroup,
            CustomAvatarItemFilter activeFilters)
        {
            // The group must equal one composite value exactly. Passing a single flag such as
            // Featured falls through to the empty list, and filterStates then comes back empty.
            List<CustomAvatarItemFilter> filters = filterGroup switch
            {
                CustomAvatarItemFilter.OwnershipFilters => CustomAvatarItemOwnershipFilterList,
                CustomAvatarItemFilter.FeaturedStatusFilters => CustomAvatarItemFeaturedStatusFilterList,
                CustomAvatarItemFilter.ItemTypeFilters => CustomAvatarItemClothingFilterList,
                _ => new List<CustomAvatarItemFilter>()
            };
            BuildFilterDropdownData(filters, ref filterStates, activeFilters);
        }

        private void BuildFilterDropdownData(
            List<CustomAvatarItemFilter> filters,
            ref List<(
                CustomAvatarItemFilter filter,
                bool isActive)> filterStates,
            CustomAvatarItemFilter activeFilters)
        {
            // Keeps the caller's list instance when one is given, so it can be refilled on each
            // call, and creates one only when it is null; Clear drops any earlier states.
            filterStates ??= new List<(CustomAvatarItemFilter filter, bool isActive)>();
            filterStates.Clear();
            foreach (CustomAvatarItemFilter filter in filters)
            {
                // Worked example: activeFilters = Featured | Owned (17). Owned (16) gives 17 & 16
                // = 16, so it is active. Purchasable (8) gives 17 & 8 = 0, so it is inactive.
                filterStates.Add((filter, (activeFilters & filter) != CustomAvatarItemFilter.None));
            }
        }

        /// <summary>
        /// In the editor, logs each listed filter that lies outside its list's group.
        /// </summary>
        private static void IsValidDropdownConfigInEditor()
        {
            if (!Application.isEditor || Instance == null)
            {
                return;
            }
            (List<CustomAvatarItemFilter> filters, CustomAvatarItemFilter group)[] lists =
            {
                (Instance.CustomAvatarItemOwnershipFilterList, CustomAvatarItemFilter.OwnershipFilters),
                (Instance.CustomAvatarItemFeaturedStatusFilterList, CustomAvatarItemFilter.FeaturedStatusFilters),
                (Instance.CustomAvatarItemClothingFilterList, CustomAvatarItemFilter.ItemTypeFilters)
            };
            foreach ((List<CustomAvatarItemFilter> filters, CustomAvatarItemFilter group) in lists)
            {
                foreach (CustomAvatarItemFilter filter in filters)
                {
                    // Masks out the group's bits and leaves any that do not belong. Torso (4) in
                    // the ownership list: ~24 keeps bit 4, so 4 ≠ 0 and an error is logged. None
                    // (0) always passes.
                    if ((filter & ~group) != CustomAvatarItemFilter.None)
                    {
                        Debug.LogError($"{filter} is not one of the {group}");
                    }
                }
            }
        }

        /// <summary>
        /// The item card prefab listed under that variant name; null when none is.
        /// </summary>
        public GameObject FindPrefabVariant(string variantName)
        {
            // List.Find returns the first match, so with duplicate names the earlier entry wins.
            // The null-conditional turns a missing entry into a null prefab.
            return CustomAvatarItemCardPrefabVariants.Find(m => m.PrefabVariantName == variantName)?.Prefab;
        }

        public ExperimentConfig.StatsigExperimentData StatsigExperimentData =>
            statsigExperimentData;

        /// <summary>
        /// Each single filter takes its own power-of-two bit so that masks can combine them. A new
        /// filter needs an unused bit, and it must be added to a group below or the editor check
        /// will report it.
        /// </summary>
        [Flags]
        public enum CustomAvatarItemFilter
        {
            None = 0,
            Featured = 1,
            NonFeatured = 2,
            Torso = 4,
            Purchasable = 8,
            Owned = 16,
            /// <summary>
            /// These composite values select a list in CollectFilterMatches and act as the masks in
            /// the editor check.
            /// </summary>
            OwnershipFilters = Purchasable | Owned,
            FeaturedStatusFilters = Featured | NonFeatured,
            ItemTypeFilters = Torso
        }
        
        [Serializable]
        public struct CustomAvatarItemSortFriendlyNameMapping
        {
            public CustomAvatarItemSortCriteria EnumValue;
            public string FriendlyName;
        }
    }
}
