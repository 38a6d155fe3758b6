/*
 * Holds the club announcement sort choices in a ScriptableObject that is loaded from Resources on
 * first use. GetSortOptions orders the serialized mappings by enum value and builds one dropdown
 * option from each friendly name. A dropdown's selected index therefore points back to the mapping
 * at the same index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

namespace LANTARO
{
    public class ClubAnnouncementsConfig : ScriptableObject
    {
        private static LANTARO.ClubAnnouncementsConfig _instance;
        /// <summary>
        /// The asset shipped as Resources/ClubAnnouncementsConfig, loaded when first asked for.
        /// </summary>
        public static ClubAnnouncementsConfig Instance
        {
            get
            {
                // A failed load returns null, and Unity's == also counts a destroyed asset as
                // null, so later calls retry the load.
                if (_instance == null)
                {
                    _instance = Resources.Load<ClubAnnouncementsConfig>(nameof(ClubAnnouncementsConfig));
                }
                return _instance;
            }
        }
        [SerializeField]
        [Header("Sorting Configuration")]
        private List<ClubAnnouncementSortFriendlyNameMapping> ClubAnnouncementSortCriteriaMetadata;

        /// <summary>
        /// The sort mappings ordered by enum value, and one dropdown option per mapping at the same
        /// index.
        /// </summary>
        public void GetSortOptions(out List<ClubAnnouncementSortFriendlyNameMapping> sortMappings, out List<TMP_Dropdown.OptionData> dropdownOptions)
        {
            // OrderBy is stable, so mappings with the same enum value keep their inspector order;
            // for example, Title_Asc (2) then CreationDate_Desc (0) comes out as
            // CreationDate_Desc, Title_Asc.
            sortMappings = ClubAnnouncementSortCriteriaMetadata.OrderBy(m => m.EnumValue).ToList();
            dropdownOptions = sortMappings.Select(m => new TMP_Dropdown.OptionData(m.FriendlyName)).ToList();
        }

        public enum ClubAnnouncementSortCriteria
        {
            CreationDate_Desc,
            CreationDate_Asc,
            Title_Asc,
            Title_Desc
        }

        [Serializable]
        public struct ClubAnnouncementSortFriendlyNameMapping
        {
            public ClubAnnouncementsConfig.ClubAnnouncementSortCriteria EnumValue;
            public string FriendlyName;
        }
    }
}
