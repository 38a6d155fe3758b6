/// <summary>
/// Something that can be hidden and shown again.
/// </summary>
public interface IHideable
{
	void SetHidden(bool hidden);

	void SetVisible(bool visible);
}
