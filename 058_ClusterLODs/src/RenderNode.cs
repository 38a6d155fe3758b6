/// <summary>
/// Something that can be told to refresh through its single Refresh method.
/// </summary>
public interface RenderNode
{
    void Refresh();
}
