/// <summary>
/// The header of a room's saved data (DataEnvelope.Root); a loaded entity keeps it as its Meta.
/// </summary>
public class Header
{
	public int Version;
}
