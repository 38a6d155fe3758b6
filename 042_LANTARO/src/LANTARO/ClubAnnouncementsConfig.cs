using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace LANTARO
{
    /// <summary>
    /// ScriptableObject asset that lists the sort choices offered for club announcements, each
    /// paired with the text shown for it.
    /// </summary>
    public class ClubAnnouncementsConfig : ScriptableObject
    {
        private static LANTARO.ClubAnnouncementsConfig _instance;
        public static LANTARO.ClubAnnouncementsConfig Instance { get; }
        [SerializeField]
        [Header("Sorting Configuration")]
        private List<ClubAnnouncementSortFriendlyNameMapping> ClubAnnouncementSortCriteriaMetadata;

        /// <summary>
        /// Both outputs are set to null here, so callers get no lists until this body fills them.
        /// </summary>
        public void GetSortOptions(out List<ClubAnnouncementSortFriendlyNameMapping> sortMappings, out List<TMP_Dropdown.OptionData> dropdownOptions)
        {
            sortMappings = null;
            dropdownOptions = null;
        }

        /// <summary>
        /// Enum order is kept as declared; serialized mappings store these values, so reordering
        /// changes what saved assets mean.
        /// </summary>
        public enum ClubAnnouncementSortCriteria
        {
            CreationDate_Desc,
            CreationDate_Asc,
            Title_Asc,
            Title_Desc
        }

        /// <summary>
        /// Serializable so the list can be edited in the asset inspector.
        /// </summary>
        [Serializable]
        public struct ClubAnnouncementSortFriendlyNameMapping
        {
            public ClubAnnouncementsConfig.ClubAnnouncementSortCriteria EnumValue;
            public string FriendlyName;
        }
    }
}
