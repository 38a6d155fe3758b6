using System.Collections.Generic;

/// <summary>
/// A saved file of rooms.
/// </summary>
public class SourceFile
{
	public List<RoomContext> Rooms = new List<RoomContext>();
}
