/*
 * Holds a designer-edited list of saved outfit sort options, loaded once from Resources through
 * the static Instance. It returns that list ordered by enum value, on its own or together with
 * matching dropdown options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

namespace LANTARO
{
    [CreateAssetMenu(fileName = "SavedOutfitsConfig", menuName = "Data/SavedOutfitsConfig")]
    public class SavedOutfitsConfig : ScriptableObject
    {
        /// <summary>
        /// The returned lists line up by index, so the dropdown's selected index picks its entry in
        /// sortCriteria. Both lists are freshly built on each call.
        /// </summary>
        public void GetSortOptions(out List<SavedOutfitSortFriendlyNameMapping> sortCriteria,
            out List<TMP_Dropdown.OptionData> optionsList)
        {
            sortCriteria = SavedOutfitSortCriteriaMetadata.OrderBy(sc => sc.EnumValue).ToList();
            optionsList = sortCriteria.Select(m => new TMP_Dropdown.OptionData(m.FriendlyName)).ToList();
        }

        public void GetSortMappings(out List<SavedOutfitSortFriendlyNameMapping> sortCriteria)
        {
            // The same stable enum-value ordering as GetSortOptions, so indexes line up with
            // options built earlier.
            sortCriteria = SavedOutfitSortCriteriaMetadata.OrderBy(sc => sc.EnumValue).ToList();
        }
        
        private static SavedOutfitsConfig _instance;
        
        /// <summary>
        /// The asset shipped as Resources/SavedOutfitsConfig, loaded when first asked for.
        /// </summary>
        public static SavedOutfitsConfig Instance
        {
            get
            {
                // If the asset is absent, Resources.Load yields null and the load is attempted
                // again on the next access.
                if (_instance == null)
                {
                    _instance = Resources.Load<SavedOutfitsConfig>(nameof(SavedOutfitsConfig));
                }
                return _instance;
            }
        }

        [Header("Sort Criteria Metadata")]
        [SerializeField] private List<SavedOutfitSortFriendlyNameMapping> SavedOutfitSortCriteriaMetadata;

        ///<summary>
        /// Defines a mapping between a search sort enum value and a friendly name string.
        ///</summary>
        [Serializable]
        public struct SavedOutfitSortFriendlyNameMapping
        {
            public SavedOutfitSortCriteria EnumValue;
            public string FriendlyName;
        }
        
        public enum SavedOutfitSortCriteria
        {
            Default,
            Name_Asc,
            Name_Desc
        }
    }
}
