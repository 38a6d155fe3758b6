/// <summary>
/// Contract for objects holding a settable ItemSize value named Navigator.
/// </summary>
public interface INavigable
{
	ItemSize Navigator { get; set; }
}
