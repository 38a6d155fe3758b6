/// <summary>
/// Loads pages by cursor and direction, and exposes the current page and a loading flag. It can
/// also discard in-memory items.
/// </summary>
public interface IPageRepository
{
    ConfigurationData CurrentPage { get; }

    BrowserSnapshot RefreshPage(string cursor, PageDirection direction);

    void DiscardInMemoryItems(int startIndex, int endIndex);

    bool IsLoading { get; }
}
