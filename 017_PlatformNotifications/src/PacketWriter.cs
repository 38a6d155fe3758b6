/// <summary>
/// Writes the packets a NotificationHub sends.
/// </summary>
public class PacketWriter
{
}
