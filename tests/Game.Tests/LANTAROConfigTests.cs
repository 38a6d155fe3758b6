/*
 * Checks the lazily created singleton configs: each Instance is non-null on first access. The
 * avatar item config supplies sort options with their criteria and marks which filter in a group
 * is active. The ad carousel finds card prefabs by variant name. The toasts config resolves a
 * prefab per message kind through a handle with Done and Catch callbacks. Prefab references are
 * injected as JSON through the Ref helper.
 */
using System.Collections.Generic;
using System.Linq;
using LANTARO;
using LANTARO.TitleScreen;
using LANTARO.Toasts;
using UnityEngine;
using Xunit;
using AvatarItemFilter = LANTARO.CustomAvatarItemsConfig.CustomAvatarItemFilter;
using static TestSupport;

public class LANTAROConfigTests
{
	[Fact]
	public void TheAvatarItemsConfigLoadsSortsItsOptionsByCriteriaAndMarksTheActiveFilter()
	{
		CustomAvatarItemsConfig config = CustomAvatarItemsConfig.Instance;

		config.GetSortOptions(out var criteria, out var options);
		var states = new List<(AvatarItemFilter filter, bool isActive)>();
		// Lists each filter in the ownership group with whether it is the given active filter,
		// Owned.
		config.CollectFilterMatches(ref states, AvatarItemFilter.OwnershipFilters, AvatarItemFilter.Owned);

		// Options and criteria are asserted in the same order, index for index: Newest with
		// CreationDate_Desc, Z-A with Title_Desc.
		Assert.Equal(new[] { "Newest", "Z-A" }, options.Select(o => o.text));
		Assert.Equal(new[] { CustomAvatarItemSortCriteria.CreationDate_Desc, CustomAvatarItemSortCriteria.Title_Desc }, criteria.Select(c => c.EnumValue));
		Assert.Equal(new[] { (AvatarItemFilter.Purchasable, false), (AvatarItemFilter.Owned, true) }, states);
	}

	[Fact]
	public void EveryConfigLoadsWhenFirstAskedFor()
	{
		Assert.NotNull(ClubAnnouncementsConfig.Instance);
		Assert.NotNull(AdCarouselConfig.Instance);
		Assert.NotNull(SavedOutfitsConfig.Instance);
		Assert.NotNull(EventsConfig.Instance);
		Assert.NotNull(IdentityFlagsConfig.Instance);
		Assert.NotNull(ToastsConfig.Instance);
		Assert.NotNull(TitleScreenConfig.Instance);
		Assert.False(GrowthConfig.Instance.FriendFestPrommosActive);
		Assert.False(GrowthConfig.Instance.CanInvitePlatformFriendsOrContacts);
	}

	[Fact]
	public void TheAdCarouselFindsAVariantPrefabByName()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var wide = new GameObject("wide card");
		var tall = new GameObject("tall card");
		AdCarouselConfig config = AdCarouselConfig.Instance;
		JsonUtility.FromJsonOverwrite("{\"AdCarouselItemCardPrefabVariants\": [{\"PrefabVariantName\": \"Wide\", \"Prefab\": " + Ref(wide)
			+ "}, {\"PrefabVariantName\": \"Tall\", \"Prefab\": " + Ref(tall) + "}]}", config);

		Assert.Same(tall, config.GetVariantPrefab("Tall"));
		// An unknown variant name gives null rather than throwing.
		Assert.Null(config.GetVariantPrefab("Square"));
	}

	[Fact]
	public void TheToastsConfigLoadsThePrefabOfAMessageKind()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var prefab = new GameObject("message toast");
		JsonUtility.FromJsonOverwrite("{\"views\": [{\"name\": \"MESSAGE\", \"prefab\": " + Ref(prefab) + "}, {\"name\": \"MESSAGE_WITH_BUTTON\", \"prefab\": null}]}", ToastsConfig.Instance);
		GameObject loaded = null;
		string error = null;

		// loaded and error are checked right after these calls, so both callbacks must have run by
		// then.
		ToastsConfig.LoadPrefab(MessageKind.MESSAGE).Done(p => loaded = p);
		// This kind's entry has a null prefab, so its load ends in an error.
		ToastsConfig.LoadPrefab(MessageKind.MESSAGE_WITH_BUTTON).Catch(e => error = e);

		Assert.Same(prefab, loaded);
		Assert.NotNull(error);
	}
}
