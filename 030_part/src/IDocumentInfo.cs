/// <summary>
/// Declares get-only members for a title, a summary and a read-only flag.
/// </summary>
public interface IDocumentInfo
{
    string Title { get; }

    string Summary { get; }

    bool IsReadOnly { get; }
}
