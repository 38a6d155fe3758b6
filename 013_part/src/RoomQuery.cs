/// <summary>
/// A query handler for room records. Only named in signatures here.
/// </summary>
public class RoomQuery
{
}
