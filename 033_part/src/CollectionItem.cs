/// <summary>
/// One item of an item collection: the same thing is named ObjectRecord.
/// </summary>
public struct CollectionItem
{
}
