/// <summary>
/// What an assembly index registers its entries with.
/// </summary>
public interface IIndexContext
{
}
