/// <summary>
/// Items that tell whether they equal another item, used to find and remove items by value.
/// </summary>
public interface IItemComparable<T>
{
    bool IsSameItem(in T other);
}
