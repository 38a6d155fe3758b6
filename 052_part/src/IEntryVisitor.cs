/// <summary>
/// Visitor contract that receives one ComponentKey on each Visit call.
/// </summary>
public interface IEntryVisitor
{
    void Visit(ComponentKey key);
}
