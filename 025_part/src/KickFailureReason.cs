/// <summary>
/// Byte-sized reasons a kick is refused, reported through IVoteKickValidator's out parameter.
/// </summary>
public enum KickFailureReason : byte
{
    InsufficientPermission,
    DisabledByRoom,
    CantKickEventOrganizer
}
