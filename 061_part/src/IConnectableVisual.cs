/// <summary>
/// The visual of a connectable node that an anchorable object attaches to.
/// </summary>
public interface IConnectableVisual
{
}
