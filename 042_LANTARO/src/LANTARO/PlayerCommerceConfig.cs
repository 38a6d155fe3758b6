/*
 * Holds the art, navigation routes, text and effects used by the store, membership and
 * purchase-result screens, as one Unity asset edited in the Inspector. Sprites and routes sit in
 * private serialized fields and are exposed through get-only properties, so other code can read
 * them but not replace them. Message strings, audio and particles are plain public fields that any
 * holder of the asset can read or overwrite. No method here loads, checks or chooses between
 * values, so callers decide which string or icon fits a platform or outcome. Values are available
 * as soon as the asset is loaded, and no calls need to happen in any order.
 */
using LANTARO.Navigation;
using UnityEngine;

namespace LANTARO
{
    /// <summary>
    /// Deriving from ScriptableObject lets this data live in an asset file rather than on a scene
    /// object, so many screens can reference one shared set of values.
    /// </summary>
    public class PlayerCommerceConfig : ScriptableObject
    {
        /// <summary>
        /// Each sprite property returns its backing field unchanged, with no fallback. An icon left
        /// empty in the Inspector comes back as a null Unity reference, so callers must handle
        /// null.
        /// </summary>
        public Sprite RRPlusIcon
        {
            get
            {
                return rrPlusIcon;
            }
        }

        public Sprite GetRRPlusIcon
        {
            get
            {
                return getRRPlusIcon;
            }
        }

        public Sprite BigRRPlusIcon
        {
            get
            {
                return bigRRPlusIcon;
            }
        }

        public Sprite ClothingCustomizerIllustration
        {
            get
            {
                return clothingCustomizerIllustration;
            }
        }

        public Sprite CustomClothingFeaturedIcon
        {
            get
            {
                return customClothingFeaturedIcon;
            }
        }

        public Sprite DeleteItemIcon
        {
            get
            {
                return deleteItemIcon;
            }
        }

        public Sprite GenericFailIcon
        {
            get
            {
                return genericFailIcon;
            }
        }

        public Sprite GenericSuccessIcon
        {
            get
            {
                return genericSuccessIcon;
            }
        }

        public Sprite GiftFailIcon
        {
            get
            {
                return giftFailIcon;
            }
        }

        public Sprite GiftSuccessIcon
        {
            get
            {
                return giftSuccessIcon;
            }
        }

        public Sprite NoTokenIcon
        {
            get
            {
                return noTokenIcon;
            }
        }

        public Sprite ItemPurchaseFailIcon
        {
            get
            {
                return itemPurchaseFailIcon;
            }
        }

        public Sprite ItemPurchaseSuccessIcon
        {
            get
            {
                return itemPurchaseSuccessIcon;
            }
        }

        public Sprite TokenPurchaseFailIcon
        {
            get
            {
                return tokenPurchaseFailIcon;
            }
        }

        public Sprite TokenPurchaseSuccessIcon
        {
            get
            {
                return tokenPurchaseSuccessIcon;
            }
        }

        public Sprite ReportThanksIcon
        {
            get
            {
                return reportThanksIcon;
            }
        }

        public Sprite ReportFailIcon
        {
            get
            {
                return reportFailIcon;
            }
        }

        public Sprite WarningIcon
        {
            get
            {
                return warningIcon;
            }
        }

        public Sprite RoomConsumablesDefaultIcon
        {
            get
            {
                return roomConsumablesDefaultIcon;
            }
        }

        public Sprite RoomCurrencyPurchaseOfferIcon
        {
            get
            {
                return roomCurrencyPurchaseOfferIcon;
            }
        }

        public Sprite RoomKeyDefaultIcon
        {
            get
            {
                return roomKeyDefaultIcon;
            }
        }

        public Sprite RenameCarouselIcon
        {
            get
            {
                return renameCarouselIcon;
            }
        }

        public Sprite NoCarouselsIcon
        {
            get
            {
                return noCarouselsIcon;
            }
        }

        public Sprite ConfirmCreateCustomShirtIcon
        {
            get
            {
                return confirmCreateCustomShirtIcon;
            }
        }

        public Sprite CustomAvatarItemIcon
        {
            get
            {
                return customAvatarItemIcon;
            }
        }

        /// <summary>
        /// The route getters work the same way as the sprite getters: each returns whatever the
        /// asset holds, with no default and no check.
        /// </summary>
        public Route TokenStoreRoute
        {
            get
            {
                return tokenStoreRoute;
            }
        }

        public Route RRPlusSignUpRoute
        {
            get
            {
                return rrPlusSignUpRoute;
            }
        }

        public Route StoreFeaturedRoute
        {
            get
            {
                return storeFeaturedRoute;
            }
        }

        public Route StoreClothingRoute
        {
            get
            {
                return storeClothingRoute;
            }
        }

        public Route StoreConsumableRoute
        {
            get
            {
                return storeConsumableRoute;
            }
        }

        public Route StoreItemSearchRoute
        {
            get
            {
                return storeItemSearchRoute;
            }
        }

        /// <summary>
        /// Const values are copied into every assembly that uses them at compile time, so changing
        /// this text means rebuilding those callers. Here the value is the same as the constant's
        /// name.
        /// </summary>
        public const string STORE_SEARCH_QUERY_KEY = "STORE_SEARCH_QUERY_KEY";

        /// <summary>
        /// Unlike the key above, this stored text differs from the constant's name, so lookups must
        /// use the constant and not a string built from its name.
        /// </summary>
        public const string PURCHASE_ENTRY_POSITION = "PurchaseEntryPositionData";

        /// <summary>
        /// -1 marks the absence of an account, which works only while real account IDs are never
        /// -1.
        /// </summary>
        public const int INVALID_ACCOUNT_ID = -1;

        private static PlayerCommerceConfig _instance;

        /// <summary>
        /// SerializeField makes Unity save and load this private field with the asset and shows it
        /// in the Inspector for assignment. Code outside the class reaches it only through the
        /// getter above.
        /// </summary>
        [SerializeField]
        private Sprite rrPlusIcon;

        [SerializeField]
        private Sprite getRRPlusIcon;

        [SerializeField]
        private Sprite bigRRPlusIcon;

        [SerializeField]
        private Sprite clothingCustomizerIllustration;

        [SerializeField]
        private Sprite customClothingFeaturedIcon;

        [SerializeField]
        private Sprite deleteItemIcon;

        [SerializeField]
        private Sprite genericFailIcon;

        [SerializeField]
        private Sprite genericSuccessIcon;

        [SerializeField]
        private Sprite giftFailIcon;

        [SerializeField]
        private Sprite giftSuccessIcon;

        [SerializeField]
        private Sprite noTokenIcon;

        [SerializeField]
        private Sprite itemPurchaseFailIcon;

        [SerializeField]
        private Sprite itemPurchaseSuccessIcon;

        [SerializeField]
        private Sprite tokenPurchaseFailIcon;

        [SerializeField]
        private Sprite tokenPurchaseSuccessIcon;

        [SerializeField]
        private Sprite reportThanksIcon;

        [SerializeField]
        private Sprite reportFailIcon;

        [SerializeField]
        private Sprite warningIcon;

        [SerializeField]
        private Sprite roomConsumablesDefaultIcon;

        [SerializeField]
        private Sprite roomCurrencyPurchaseOfferIcon;

        [SerializeField]
        private Sprite roomKeyDefaultIcon;

        [SerializeField]
        private Sprite renameCarouselIcon;

        [SerializeField]
        private Sprite noCarouselsIcon;

        [SerializeField]
        private Sprite confirmCreateCustomShirtIcon;

        [SerializeField]
        private Sprite customAvatarItemIcon;

        /// <summary>
        /// TextArea changes only the Inspector, giving a multi-line box; the stored string is like
        /// any other. The Xbox variant below is a separate value, and nothing here picks between
        /// the two.
        /// </summary>
        [TextArea]
        public string RRPlusMembershipDetails;

        [TextArea]
        public string RRPlusMembershipDetailsForXbox;

        /// <summary>
        /// These public strings have no attribute and are edited in single-line fields. Being
        /// public, they are serialized without SerializeField and can be overwritten at runtime by
        /// any code holding the asset.
        /// </summary>
        public string skuLoadFailString;

        public string comingSoonString;

        /// <summary>
        /// Platform messages come in PS4 and non-PS4 pairs. Keep both filled, since this class
        /// offers no fallback from one to the other.
        /// </summary>
        public string nonPS4PlatformAccountAlreadyAMemberString;

        public string PS4PlatformAccountAlreadyAMemberString;

        public string nonPS4MembershipNeedsUpdatingString;

        public string PS4MembershipNeedsUpdatingString;

        public string subscriptionLoadFailString;

        public string iOSSubscriptionLoadFailString;

        public string XboxBelriTroPlusString;

        public string PS5BelriTroPlusNotAvailableString;

        public string DefaultErrorString;

        public string InAppPurchaseNotAllowed;

        /// <summary>
        /// The titles here and the descriptions below line up by purchase kind, five of each:
        /// token, item, bundle, progression event and membership.
        /// </summary>
        public string SuccessfulTokenPurchaseStringTitle;

        public string SuccessfulItemPurchaseStringTitle;

        public string SuccessfulBundlePurchaseStringTitle;

        public string SuccessfulProgressionEventPurchaseStringTitle;

        public string SuccessfulBelriTroPlusPurchaseStringTitle;

        public string SuccessfulTokenPurchaseStringDescription;

        public string SuccessfulItemPurchaseStringDescription;

        public string SuccessfulBundlePurchaseStringDescription;

        public string SuccessfulProgressionEventPurchaseStringDescription;

        public string SuccessfulBelriTroPlusPurchaseStringDescription;

        public string noItemsLocalWishlistMessage;

        public string noItemsOtherWishlistMessage;

        public string cannotModifyWhileGameRunning;

        /// <summary>
        /// The audio and particle types are written with their full namespaces because only
        /// LANTARO.Navigation and UnityEngine are imported.
        /// </summary>
        public BelriTro.Audio.BelriTroAudioClip membershipPurchasedAudio;

        public BelriTro.Core.Pools.PooledParticle membershipPurchasedParticles;

        public string tokenBundleCountdownExpiredText;

        [TextArea]
        public string noStorefrontCarouselsText;

        public string ugcStorefrontAnalyticsPurchaseSource;

        public string CustomShirtsCodeOfConductWarningTitle;

        [TextArea]
        public string CustomShirtsCodeOfConductWarningText;

        /// <summary>
        /// These route fields are declared in a different order from their properties. The
        /// Inspector lists them in this order, which has no effect on lookup.
        /// </summary>
        [SerializeField]
        private Route tokenStoreRoute;

        [SerializeField]
        private Route rrPlusSignUpRoute;

        [SerializeField]
        private Route storeFeaturedRoute;

        [SerializeField]
        private Route storeItemSearchRoute;

        [SerializeField]
        private Route storeClothingRoute;

        [SerializeField]
        private Route storeConsumableRoute;

        /// <summary>
        /// Unity stores enum fields as their integer values, so reordering or inserting members
        /// changes the meaning of data already saved. A new field of this type defaults to
        /// BuyMembership, the zero value.
        /// </summary>
        public enum MembershipMenuAction
        {
            BuyMembership,
            ManageMembership,
            OpenRecNetWebSite,
            ShowInfoText
        }
    }
}
