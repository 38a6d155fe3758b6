/// <summary>
/// The orders custom avatar items can be listed in; the sort dropdown lists them in this order.
/// </summary>
public enum CustomAvatarItemSortCriteria
{
    CreationDate_Desc,
    CreationDate_Asc,
    Title_Asc,
    Title_Desc
}
