/// <summary>
/// An edge of a depth side: where content starts or ends.
/// </summary>
public enum DepthPaletteLocation
{
	Start,
	End
}
