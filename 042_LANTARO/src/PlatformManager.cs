/// <summary>
/// The platform's growth features as GrowthConfig reads them (its platform manager): whether
/// platform friends or contacts can be invited, the friend fest promo and its image, and the
/// influencer program. A new one has every feature off.
/// </summary>
public class PlatformManager
{
    public bool CanInvitePlatformFriendsOrContacts;

    public bool FriendFestPromosActive;

    public string FriendFestPromoImageName;

    public bool EnableInfluencerProgram;
}
