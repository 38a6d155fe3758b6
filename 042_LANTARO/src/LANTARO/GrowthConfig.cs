/*
 * A ScriptableObject asset holding default sprites for contacts, email, phone verification and
 * referral rewards, reached through a lazily loaded single instance. Its feature flags are read
 * from a PlatformManager reference, and each has its own rule for a missing manager: invites and
 * promos read false, the promo image name reads null, and the influencer program reads true.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
    public class GrowthConfig : ScriptableObject
    {
        private static GrowthConfig _instance;

        [Header("Default Icons")] [SerializeField]
        private Sprite contactsIcon;

        [SerializeField] private Sprite emailIcon;

        [SerializeField] private Sprite phoneVerificationIcon;

        [SerializeField]
        private Sprite defaultReferralRewardSprite;

        [SerializeField] private List<Sprite> referralRewardSprites;

        private PlatformManager _platformManager;

        /// <summary>
        /// The asset shipped as Resources/GrowthConfig, loaded when first asked for.
        /// </summary>
        public static GrowthConfig Instance
        {
            get
            {
                // Unity's == also treats a destroyed asset as null, and a failed load leaves null,
                // so in either case the next access tries the load again.
                if (_instance == null)
                {
                    _instance = Resources.Load<GrowthConfig>(nameof(GrowthConfig));
                }
                return _instance;
            }
        }

        public Sprite ContactsIcon
        {
            get => contactsIcon;
        }

        public Sprite EmailIcon
        {
            get => emailIcon;
        }

        public Sprite PhoneVerificationIcon
        {
            get => phoneVerificationIcon;
        }

        public Sprite DefaultReferralRewardSprite
        {
            get => defaultReferralRewardSprite;
        }

        public List<Sprite> ReferralRewardSprites
        {
            get => referralRewardSprites;
        }

        private PlatformManager platformManager
        {
            get => _platformManager;
        }

        private bool EnableSMSInvites => false;

        public bool CanInvitePlatformFriendsOrContacts
        {
            // With EnableSMSInvites fixed at false the result depends only on platformManager, and
            // a null platformManager reads as false, like the null-tolerant checks below.
            get => EnableSMSInvites || platformManager is {CanInvitePlatformFriendsOrContacts: true};
        }

        public bool FriendFestPrommosActive
        {
            // False both when the manager is null and when its flag is false.
            get => platformManager is {FriendFestPromosActive:true};
        }
        
        public string FriendFestPromoImageName
        {
            get => platformManager?.FriendFestPromoImageName;
        }
        
        public bool EnableInfluencerProgram
        {
            // True when the manager is null or its flag is true, and false only when a manager
            // reports false.
            get => platformManager is not {EnableInfluencerProgram: false};
        }
    }
}
