/// <summary>
/// One item of an item collection: the same thing is named ObjectRecord and EHMBLNLEMLJ.
/// </summary>
public struct CollectionItem
{
}
