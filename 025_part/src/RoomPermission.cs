/// <summary>
/// These are explicit numeric ids with gaps. Values are used as bit positions in an int mask.
/// </summary>
public enum RoomPermission : int
{
    /// <summary>
    /// This is a sentinel value. Every cache method rejects it before any lookup.
    /// </summary>
    INVALID = -1,
    CAN_EDIT_ROOM_ROLES = 1,
    VOTE_KICK_PERMISSION = 3,
    CAN_INVITE = 4,
    CAN_TALK = 6,
    CAN_PRINT_PHOTOS = 7,
    CAN_START_GAMES = 8,
    CAN_SELF_REVIVE = 9,
    AUTO_ASSIGNED_GAME_ROLES = 11,
    CAN_CHANGE_GAME_MODE = 12,
    CAN_USE_MAKER_PEN = 13,
    CAN_USE_DELETE_ALL_BUTTON = 14,
    CAN_SAVE_INVENTIONS = 15,
    DISABLE_MIC_AUTO_MUTE = 16,
    CAN_END_GAMES_EARLY = 17,
    CAN_USE_SHARE_CAM = 18,
    DEPRECATED_CAN_EDIT_CIRCUITS = 19,
    CAN_SPAWN_INVENTIONS = 20,
    CAN_SPAWN_CONSUMABLES = 21,
    CAN_USE_ROOM_RESET_BUTTON = 22,
    CAN_USE_PLAY_GIZMOS_TOGGLE = 23
}
