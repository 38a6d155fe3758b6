/*
 * Holds the presentation settings for each kind of UI card: navigation routes, icons, colors,
 * button and label text, and sound clips with their volumes. The values are not set in code; they
 * are edited in the Unity inspector and stored in a ScriptableObject asset. Each card kind has its
 * own nested serializable struct, held in a private [SerializeField] field and exposed through a
 * get-only property, so callers can read the settings but cannot reassign them through this type.
 * Reading a struct property returns a copy of the whole struct.
 */
using LANTARO.Navigation;
using UnityEngine;

namespace LANTARO
{
	/// <summary>
	/// A ScriptableObject asset, so its data lives in the project's serialized asset rather than on
	/// a scene object. Unity stores each [SerializeField] value under the field's name. Renaming a
	/// field, here or in any nested struct, drops the value already saved in existing assets unless
	/// the old name is mapped, and the field then reads as its default.
	/// </summary>
	public class CardsConfig : ScriptableObject
	{
		/// <summary>
		/// Each private field below is paired with a get-only property further down. Adding a new
		/// card kind means adding a struct, a field and a property; only the field is what Unity
		/// saves.
		/// </summary>
		[SerializeField]
		private SharedCardConfig shared;
		[SerializeField]
		private AccountCardConfig account;
		[SerializeField]
		private RoomCardConfig room;
		[SerializeField]
		private RoomKeyCardConfig roomKey;
		[SerializeField]
		private RoomCurrencyCardConfig roomCurrency;
		[SerializeField]
		private RoomConsumableCardConfig roomConsumable;
		[SerializeField]
		private UGCRewardCardConfig ugcRewards;
		[SerializeField]
		private ClubCardConfig club;
		[SerializeField]
		private ClubPermissionsCardConfig clubPermissions;
		[SerializeField]
		private ClubMembershipCardConfig clubMembership;
		[SerializeField]
		private ClubAnnouncementCardConfig clubAnnouncement;
		[SerializeField]
		private ClubEventCardConfig clubEvent;
		[SerializeField]
		private StoreItemCardConfig storeItem;
		[SerializeField]
		private InventionCardConfig invention;
		[SerializeField]
		private AdCarouselItemCardConfig adCarouselItem;
		/// <summary>
		/// The starter-pack and subscription SKU cards use the same struct type but are two
		/// separate fields. Each can therefore hold its own route, set independently in the
		/// inspector.
		/// </summary>
		[SerializeField]
		private CustomSkuCardConfig starterPackSku;
		[SerializeField]
		private CustomSkuCardConfig subscriptionSku;
		[SerializeField]
		private TestPlanCardConfig testPlan;
		[SerializeField]
		private TestPassCardConfig testPass;
		[SerializeField]
		private TestCaseCardConfig testCase;
		[SerializeField]
		private PlayerEventCardConfig playerEvent;
		[SerializeField]
		private BrowsableAvatarItemCardConfig browsableAvatarItem;
		[SerializeField]
		private PhotoCardConfig image;
		[SerializeField]
		private ProgressionEventsConfig progressionEvent;
		[SerializeField]
		private SavedOutfitCardConfig savedOutfitCard;
		private static CardsConfig _instance;

		/// <summary>
		/// Get-only passthrough. The struct is returned by value, so the caller gets a snapshot of
		/// the serialized settings.
		/// </summary>
		public SharedCardConfig Shared
		{
			get
			{
				return shared;
			}
		}

		public AccountCardConfig Account
		{
			get
			{
				return account;
			}
		}

		public RoomCardConfig Room
		{
			get
			{
				return room;
			}
		}

		public RoomKeyCardConfig RoomKey
		{
			get
			{
				return roomKey;
			}
		}

		public RoomCurrencyCardConfig RoomCurrency
		{
			get
			{
				return roomCurrency;
			}
		}

		public RoomConsumableCardConfig RoomConsumable
		{
			get
			{
				return roomConsumable;
			}
		}

		public UGCRewardCardConfig UGCRewards
		{
			get
			{
				return ugcRewards;
			}
		}

		public ClubCardConfig Club
		{
			get
			{
				return club;
			}
		}

		public ClubPermissionsCardConfig ClubPermissions
		{
			get
			{
				return clubPermissions;
			}
		}

		public ClubMembershipCardConfig ClubMembership
		{
			get
			{
				return clubMembership;
			}
		}

		public ClubAnnouncementCardConfig ClubAnnouncement
		{
			get
			{
				return clubAnnouncement;
			}
		}

		public ClubEventCardConfig ClubEvent
		{
			get
			{
				return clubEvent;
			}
		}

		public StoreItemCardConfig StoreItem
		{
			get
			{
				return storeItem;
			}
		}

		public InventionCardConfig Invention
		{
			get
			{
				return invention;
			}
		}

		public AdCarouselItemCardConfig AdCarouselItem
		{
			get
			{
				return adCarouselItem;
			}
		}

		public CustomSkuCardConfig StarterPackSku
		{
			get
			{
				return starterPackSku;
			}
		}

		public CustomSkuCardConfig SubscriptionSku
		{
			get
			{
				return subscriptionSku;
			}
		}

		public TestPlanCardConfig TestPlan
		{
			get
			{
				return testPlan;
			}
		}

		public TestPassCardConfig TestPass
		{
			get
			{
				return testPass;
			}
		}

		public TestCaseCardConfig TestCase
		{
			get
			{
				return testCase;
			}
		}

		public PlayerEventCardConfig PlayerEvent
		{
			get
			{
				return playerEvent;
			}
		}

		public BrowsableAvatarItemCardConfig BrowsableAvatarItem
		{
			get
			{
				return browsableAvatarItem;
			}
		}

		public PhotoCardConfig Image
		{
			get
			{
				return image;
			}
		}

		public ProgressionEventsConfig ProgressionEvent
		{
			get
			{
				return progressionEvent;
			}
		}

		public SavedOutfitCardConfig SavedOutfitCard
		{
			get
			{
				return savedOutfitCard;
			}
		}

		/// <summary>
		/// [System.Serializable] is what lets Unity save this nested struct inside the asset and
		/// show it in the inspector. Without it, the field would not be serialized and every value
		/// would fall back to its default.
		/// </summary>
		[System.Serializable]
		public struct SharedCardConfig
		{
			/// <summary>
			/// Unity object references such as Sprite stay null until they are assigned in the
			/// asset. Code that reads these icons receives whatever reference the asset holds.
			/// </summary>
			[SerializeField]
			private Sprite settingsIcon;
			[SerializeField]
			private Sprite removeIcon;
			[SerializeField]
			private Sprite cheersIcon;

			public Sprite SettingsIcon
			{
				get
				{
					return settingsIcon;
				}
			}

			public Sprite RemoveIcon
			{
				get
				{
					return removeIcon;
				}
			}

			public Sprite CheersIcon
			{
				get
				{
					return cheersIcon;
				}
			}
		}

		[System.Serializable]
		public struct AccountCardConfig
		{
			/// <summary>
			/// The account card keeps three separate routes for the portfolio: an old one, a new
			/// local one and a new remote one. Each has to be assigned on its own in the asset.
			/// </summary>
			[SerializeField]
			private Route onClickOldPortfolioRoute;
			[SerializeField]
			private Route onClickNewPortfolioLocalRoute;
			[SerializeField]
			private Route onClickNewPortfolioRemoteRoute;
			/// <summary>
			/// Sprites are references to shared asset objects. Every card that reads this icon gets
			/// the same Sprite instance, not a copy.
			/// </summary>
			[SerializeField]
			private Sprite presenceIcon;
			[SerializeField]
			private Sprite friendIcon;
			[SerializeField]
			private Sprite favoriteIcon;

			public Route OnClickOldPortfolioRoute
			{
				get
				{
					return onClickOldPortfolioRoute;
				}
			}

			public Route OnClickNewPortfolioLocalRoute
			{
				get
				{
					return onClickNewPortfolioLocalRoute;
				}
			}

			public Route OnClickNewPortfolioRemoteRoute
			{
				get
				{
					return onClickNewPortfolioRemoteRoute;
				}
			}

			public Sprite PresenceIcon
			{
				get
				{
					return presenceIcon;
				}
			}

			public Sprite FriendIcon
			{
				get
				{
					return friendIcon;
				}
			}

			public Sprite FavoriteIcon
			{
				get
				{
					return favoriteIcon;
				}
			}
		}

		[System.Serializable]
		public struct RoomCardConfig
		{
			/// <summary>
			/// The room card has one click route plus five display icons. belriTroOriginalIcon is a
			/// serialization key, so its exact spelling must stay as it is for saved data to load.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite friendsInRoomIcon;
			[SerializeField]
			private Sprite dateCreatedIcon;
			[SerializeField]
			private Sprite belriTroOriginalIcon;
			[SerializeField]
			private Sprite communityPlaylistIcon;
			[SerializeField]
			private Sprite playerIcon;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite FriendsInRoomIcon
			{
				get
				{
					return friendsInRoomIcon;
				}
			}

			public Sprite DateCreatedIcon
			{
				get
				{
					return dateCreatedIcon;
				}
			}

			public Sprite BelriTroOriginalIcon
			{
				get
				{
					return belriTroOriginalIcon;
				}
			}

			public Sprite CommunityPlaylistIcon
			{
				get
				{
					return communityPlaylistIcon;
				}
			}

			public Sprite PlayerIcon
			{
				get
				{
					return playerIcon;
				}
			}
		}

		[System.Serializable]
		public struct RoomKeyCardConfig
		{
			/// <summary>
			/// The key card has separate sprites for the cannot-delete state and for the first and
			/// second delete confirmations. This lets each confirmation step use a different image
			/// without any code change.
			/// </summary>
			[SerializeField]
			private Route editRoute;
			[SerializeField]
			private Sprite cannotDeleteKeyIcon;
			[SerializeField]
			private Sprite firstConfirmDeleteKeyIcon;
			[SerializeField]
			private Sprite secondConfirmDeleteKeyIcon;
			[SerializeField]
			private Sprite keyIcon;

			public Route EditRoute
			{
				get
				{
					return editRoute;
				}
			}

			public Sprite CannotDeleteKeyIcon
			{
				get
				{
					return cannotDeleteKeyIcon;
				}
			}

			public Sprite FirstConfirmDeleteKeyIcon
			{
				get
				{
					return firstConfirmDeleteKeyIcon;
				}
			}

			public Sprite SecondConfirmDeleteKeyIcon
			{
				get
				{
					return secondConfirmDeleteKeyIcon;
				}
			}

			public Sprite KeyIcon
			{
				get
				{
					return keyIcon;
				}
			}
		}

		[System.Serializable]
		public struct RoomCurrencyCardConfig
		{
			/// <summary>
			/// A currency card has an edit route and two sprites, one for currency and one for
			/// token. Both sprites are set per asset.
			/// </summary>
			[SerializeField]
			private Route editRoute;
			[SerializeField]
			private Sprite currencyIcon;
			[SerializeField]
			private Sprite tokenIcon;

			public Route EditRoute
			{
				get
				{
					return editRoute;
				}
			}

			public Sprite CurrencyIcon
			{
				get
				{
					return currencyIcon;
				}
			}

			public Sprite TokenIcon
			{
				get
				{
					return tokenIcon;
				}
			}
		}

		[System.Serializable]
		public struct RoomConsumableCardConfig
		{
			/// <summary>
			/// Consumables are the only room-item card here with a second route, pointing to a
			/// store, alongside the edit route.
			/// </summary>
			[SerializeField]
			private Route editRoute;
			[SerializeField]
			private Route storeRoute;
			[SerializeField]
			private Sprite consumableIcon;

			public Route EditRoute
			{
				get
				{
					return editRoute;
				}
			}

			public Route StoreRoute
			{
				get
				{
					return storeRoute;
				}
			}

			public Sprite ConsumableIcon
			{
				get
				{
					return consumableIcon;
				}
			}
		}

		[System.Serializable]
		public struct UGCRewardCardConfig
		{
			/// <summary>
			/// This struct has a single member. It is kept as its own struct so the reward card can
			/// gain settings later without changing the shape of CardsConfig.
			/// </summary>
			[SerializeField]
			private Route editRoute;

			public Route EditRoute
			{
				get
				{
					return editRoute;
				}
			}
		}

		[System.Serializable]
		public struct ClubCardConfig
		{
			/// <summary>
			/// Mixes routes, sprites and plain strings. The ban and unban button labels come from
			/// the asset, so editing the asset changes the displayed text.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite membersCountIcon;
			[SerializeField]
			private Sprite homeIcon;
			[SerializeField]
			private Sprite creatorIcon;
			[SerializeField]
			private Sprite belriTroOriginalIcon;
			[SerializeField]
			private Sprite activeClubhouseIcon;
			/// <summary>
			/// A serialized string is whatever was typed into the inspector. Callers that show it
			/// read it as-is.
			/// </summary>
			[SerializeField]
			private string banButtonText;
			[SerializeField]
			private string unbanButtonText;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite MembersCountIcon
			{
				get
				{
					return membersCountIcon;
				}
			}

			public Sprite HomeIcon
			{
				get
				{
					return homeIcon;
				}
			}

			public Sprite CreatorIcon
			{
				get
				{
					return creatorIcon;
				}
			}

			public Sprite BelriTroOriginalIcon
			{
				get
				{
					return belriTroOriginalIcon;
				}
			}

			public Sprite ActiveClubhouseIcon
			{
				get
				{
					return activeClubhouseIcon;
				}
			}

			public string BanButtonText
			{
				get
				{
					return banButtonText;
				}
			}

			public string UnbanButtonText
			{
				get
				{
					return unbanButtonText;
				}
			}
		}

		[System.Serializable]
		public struct ClubPermissionsCardConfig
		{
			/// <summary>
			/// Two routes only: one toward the players view and one toward the edit view of club
			/// permissions.
			/// </summary>
			[SerializeField]
			private Route playersRoute;
			[SerializeField]
			private Route editRoute;

			public Route PlayersRoute
			{
				get
				{
					return playersRoute;
				}
			}

			public Route EditRoute
			{
				get
				{
					return editRoute;
				}
			}
		}

		[System.Serializable]
		public struct ClubMembershipCardConfig
		{
			/// <summary>
			/// The membership card's three button labels and its edit route all come from data.
			/// Adding a button means adding a field and property here as well as setting its value
			/// in the asset.
			/// </summary>
			[SerializeField]
			private string editButtonText;
			[SerializeField]
			private string acceptButtonText;
			[SerializeField]
			private string denyButtonText;
			[SerializeField]
			private Route editClubMembershipRoute;

			public string EditButtonText
			{
				get
				{
					return editButtonText;
				}
			}

			public string AcceptButtonText
			{
				get
				{
					return acceptButtonText;
				}
			}

			public string DenyButtonText
			{
				get
				{
					return denyButtonText;
				}
			}

			public Route EditClubMembershipRoute
			{
				get
				{
					return editClubMembershipRoute;
				}
			}
		}

		[System.Serializable]
		public struct ClubAnnouncementCardConfig
		{
			/// <summary>
			/// An announcement has two routes: one for clicking the card and one for clicking its
			/// settings control. It also has its own settings and remove icons, separate from the
			/// ones in SharedCardConfig.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite dateCreatedIcon;
			[SerializeField]
			private Sprite settingsIcon;
			[SerializeField]
			private Route onSettingsClickRoute;
			[SerializeField]
			private Sprite removeIcon;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite DateCreatedIcon
			{
				get
				{
					return dateCreatedIcon;
				}
			}

			public Sprite SettingsIcon
			{
				get
				{
					return settingsIcon;
				}
			}

			public Route OnSettingsClickRoute
			{
				get
				{
					return onSettingsClickRoute;
				}
			}

			public Sprite RemoveIcon
			{
				get
				{
					return removeIcon;
				}
			}
		}

		[System.Serializable]
		public struct ClubEventCardConfig
		{
			/// <summary>
			/// The club event card has its own remove icon, independent of
			/// SharedCardConfig.RemoveIcon, so the two can differ.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite timeIcon;
			[SerializeField]
			private Sprite removeIcon;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite TimeIcon
			{
				get
				{
					return timeIcon;
				}
			}

			public Sprite RemoveIcon
			{
				get
				{
					return removeIcon;
				}
			}
		}

		[System.Serializable]
		public struct StoreItemCardConfig
		{
			/// <summary>
			/// The store item card is the largest config. It has two click routes, one general and
			/// one for custom avatar items, plus icons, colors and discount labels.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Route customAvatarItemOnClickRoute;
			[SerializeField]
			private Sprite currencyIcon;
			/// <summary>
			/// The field name rRPlusIcon differs in casing from rrPlusDiscountLabel below. Each
			/// spelling is the saved key, so neither should be normalised without migrating the
			/// stored data.
			/// </summary>
			[SerializeField]
			private Sprite rRPlusIcon;
			/// <summary>
			/// A Color field that was never set in the asset is default(Color), which is (0, 0, 0,
			/// 0), fully transparent black. A badge drawn with an unset color would therefore be
			/// invisible.
			/// </summary>
			[SerializeField]
			private Color starColor;
			[SerializeField]
			private Color saleColor;
			/// <summary>
			/// The limited-time offer has two colors, one while the offer runs and one after it has
			/// expired. It also has its own text and icon fields.
			/// </summary>
			[SerializeField]
			private Color limitedTimeOfferColor;
			[SerializeField]
			private Color limitedTimeOfferExpiredColor;
			[SerializeField]
			private string limitedTimeOfferText;
			[SerializeField]
			private Sprite limitedTimeOfferIcon;
			/// <summary>
			/// Three discount labels are kept apart, one each for plus, sale and coupon. This lets
			/// each kind of discount use its own wording.
			/// </summary>
			[SerializeField]
			private string rrPlusDiscountLabel;
			[SerializeField]
			private string saleDiscountLabel;
			[SerializeField]
			private string couponDiscountLabel;
			[SerializeField]
			private Sprite saleIcon;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Route CustomAvatarItemOnClickRoute
			{
				get
				{
					return customAvatarItemOnClickRoute;
				}
			}

			public Sprite CurrencyIcon
			{
				get
				{
					return currencyIcon;
				}
			}

			public Sprite RRPlusIcon
			{
				get
				{
					return rRPlusIcon;
				}
			}

			public Color StarColor
			{
				get
				{
					return starColor;
				}
			}

			public Color SaleColor
			{
				get
				{
					return saleColor;
				}
			}

			public Color LimitedTimeOfferColor
			{
				get
				{
					return limitedTimeOfferColor;
				}
			}

			public Color LimitedTimeOfferExpiredColor
			{
				get
				{
					return limitedTimeOfferExpiredColor;
				}
			}

			public string LimitedTimeOfferText
			{
				get
				{
					return limitedTimeOfferText;
				}
			}

			public Sprite LimitedTimeOfferIcon
			{
				get
				{
					return limitedTimeOfferIcon;
				}
			}

			public string RRPlusDiscountLabel
			{
				get
				{
					return rrPlusDiscountLabel;
				}
			}

			public string SaleDiscountLabel
			{
				get
				{
					return saleDiscountLabel;
				}
			}

			public string CouponDiscountLabel
			{
				get
				{
					return couponDiscountLabel;
				}
			}

			public Sprite SaleIcon
			{
				get
				{
					return saleIcon;
				}
			}
		}

		[System.Serializable]
		public struct InventionCardConfig
		{
			/// <summary>
			/// The invention card has a click route, three icons and a color for the certified
			/// state. An unset certifiedColor would be transparent.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite currencyIcon;
			[SerializeField]
			private Sprite downloadsIcon;
			[SerializeField]
			private Sprite dateCreatedIcon;
			[SerializeField]
			private Color certifiedColor;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite CurrencyIcon
			{
				get
				{
					return currencyIcon;
				}
			}

			public Sprite DownloadsIcon
			{
				get
				{
					return downloadsIcon;
				}
			}

			public Sprite DateCreatedIcon
			{
				get
				{
					return dateCreatedIcon;
				}
			}

			public Color CertifiedColor
			{
				get
				{
					return certifiedColor;
				}
			}
		}

		[System.Serializable]
		public struct AdCarouselItemCardConfig
		{
			/// <summary>
			/// Like the other single-route structs below it, this holds only the route taken when
			/// the card is clicked.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}
		}

		[System.Serializable]
		public struct CustomSkuCardConfig
		{
			[SerializeField]
			private Route onClickRoute;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}
		}

		[System.Serializable]
		public struct TestPlanCardConfig
		{
			/// <summary>
			/// The test plan, test pass and test case cards each have their own struct type with
			/// one route. They can hold three different destinations even though their shapes are
			/// identical.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}
		}

		[System.Serializable]
		public struct TestPassCardConfig
		{
			[SerializeField]
			private Route onClickRoute;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}
		}

		[System.Serializable]
		public struct TestCaseCardConfig
		{
			[SerializeField]
			private Route onClickRoute;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}
		}

		[System.Serializable]
		public struct PlayerEventCardConfig
		{
			/// <summary>
			/// The player event card keeps its own time icon. This is separate from
			/// ClubEventCardConfig's time icon, even though both use the same name.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite creatorAccountIcon;
			[SerializeField]
			private Sprite timeIcon;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite CreatorAccountIcon
			{
				get
				{
					return creatorAccountIcon;
				}
			}

			public Sprite TimeIcon
			{
				get
				{
					return timeIcon;
				}
			}
		}

		[System.Serializable]
		public struct BrowsableAvatarItemCardConfig
		{
			[SerializeField]
			private Route onClickRoute;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}
		}

		[System.Serializable]
		public struct PhotoCardConfig
		{
			/// <summary>
			/// Photo cards carry a private icon next to their click route. This is an extra sprite
			/// set in the asset.
			/// </summary>
			[SerializeField]
			private Route onClickRoute;
			[SerializeField]
			private Sprite privateIcon;

			public Route OnClickRoute
			{
				get
				{
					return onClickRoute;
				}
			}

			public Sprite PrivateIcon
			{
				get
				{
					return privateIcon;
				}
			}
		}

		[System.Serializable]
		public struct ProgressionEventsConfig
		{
			/// <summary>
			/// The three premium colors (primary, secondary and outline) are stored separately.
			/// Each must be set, or it reads as transparent black.
			/// </summary>
			[SerializeField]
			private Color primaryPremiumColor;
			[SerializeField]
			private Color secondaryPremiumColor;
			[SerializeField]
			private Color outlinePremiumColor;
			/// <summary>
			/// Collected and uncollected keepsakes use two distinct sprites, so a change of state
			/// swaps the image rather than tinting it.
			/// </summary>
			[SerializeField]
			private Sprite collectedKeepsakeIcon;
			[SerializeField]
			private Sprite uncollectedKeepsakeIcon;
			[SerializeField]
			private Sprite purchasableXpBoostIcon;
			/// <summary>
			/// The currency name and the currency image name are both plain strings set in the
			/// asset. Code that reads them receives exactly the text that was entered.
			/// </summary>
			[SerializeField]
			private string progressionEventCurrencyName;
			[SerializeField]
			private string progressionEventCurrencyImageName;
			/// <summary>
			/// Each sound clip is paired with its own float volume. A volume left unset in the
			/// asset serializes as 0.
			/// </summary>
			[SerializeField]
			private AudioClip progressionEventClaimRewardSfx;
			[SerializeField]
			private float progressionEventClaimRewardSfxVolume;
			/// <summary>
			/// The progress-bar sound has a volume separate from the claim sound, so the two can be
			/// balanced independently.
			/// </summary>
			[SerializeField]
			private AudioClip progressionEventRewardProgressBarSfx;
			[SerializeField]
			private float progressionEventRewardProgressBarSfxVolume;

			public Color PrimaryPremiumColor
			{
				get
				{
					return primaryPremiumColor;
				}
			}

			public Color SecondaryPremiumColor
			{
				get
				{
					return secondaryPremiumColor;
				}
			}

			public Color OutlinePremiumColor
			{
				get
				{
					return outlinePremiumColor;
				}
			}

			public Sprite CollectedKeepsakeIcon
			{
				get
				{
					return collectedKeepsakeIcon;
				}
			}

			public Sprite UncollectedKeepsakeIcon
			{
				get
				{
					return uncollectedKeepsakeIcon;
				}
			}

			public Sprite PurchasableXpBoostIcon
			{
				get
				{
					return purchasableXpBoostIcon;
				}
			}

			public string ProgressionEventCurrencyName
			{
				get
				{
					return progressionEventCurrencyName;
				}
			}

			public string ProgressionEventCurrencyImageName
			{
				get
				{
					return progressionEventCurrencyImageName;
				}
			}

			public AudioClip ProgressionEventClaimRewardSfx
			{
				get
				{
					return progressionEventClaimRewardSfx;
				}
			}

			public float ProgressionEventClaimRewardSfxVolume
			{
				get
				{
					return progressionEventClaimRewardSfxVolume;
				}
			}

			public AudioClip ProgressionEventRewardProgressBarSfx
			{
				get
				{
					return progressionEventRewardProgressBarSfx;
				}
			}

			public float ProgressionEventRewardProgressBarSfxVolume
			{
				get
				{
					return progressionEventRewardProgressBarSfxVolume;
				}
			}
		}

		[System.Serializable]
		public struct SavedOutfitCardConfig
		{
			/// <summary>
			/// The saved outfit card has two routes: one for editing the outfit and one for viewing
			/// an element of it.
			/// </summary>
			[SerializeField]
			private Route editRoute;
			[SerializeField]
			private Route viewElementRoute;

			public Route EditRoute
			{
				get
				{
					return editRoute;
				}
			}

			public Route ViewElementRoute
			{
				get
				{
					return viewElementRoute;
				}
			}
		}
	}
}
