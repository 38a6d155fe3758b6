/// <summary>
/// Numbers the steps and outcomes of connecting to a region or room instance and of disconnecting
/// from them, backed by int. The values are set explicitly and run from 0 to 29 with no gaps. Any
/// value that is stored or compared as a number changes meaning if a member is renumbered or
/// inserted in the middle.
/// </summary>
internal enum ClientOperation : int
{
    // Fields
    Disconnect = 0,
    Disconnect_AlreadyInProgress = 1,
    Disconnect_AlreadyDisconnected = 2,
    DisconnectInternal = 3,
    DisconnectInternalTask = 4,
    DisconnectInternal_NothingToDo = 5,
    DisconnectFromRoomInstance = 6,
    DisconnectFromRoomInstanceInternal = 7,
    DisconnectFromRoomInstance_LeavingAlreadyInProgress = 8,
    DisconnectFromRoomInstance_AlreadyLeftRoom = 9,
    DisconnectFromRoomInstanceInternal_BeforeLeaveRoom = 10,
    DisconnectFromRoomInstanceInternal_AfterLeaveRoom = 11,
    DisconnectFromRoomInstanceInternal_LeaveRoom = 12,
    DisconnectFromRoomInstanceInternal_NothingToDo = 13,
    ConnectToRegion = 14,
    ConnectToRegion_AddedAuthValues = 15,
    ConnectToRegion_ConnectToRegionInternal = 16,
    ConnectToRegion_ConnectToRegionInternalTask = 17,
    ConnectToRegion_EnteredOfflineMode = 18,
    ConnectToRegion_ConnectionAlreadyInProgress = 19,
    ConnectToRegion_AlreadyConnected = 20,
    ConnectToRegion_DisconnectDueToCancellation = 21,
    ConnectToRegion_DisconnectDueToError = 22,
    ConnectToRegion_Connected = 23,
    ConnectWithAppSettings = 24,
    ConnectToRoomInstance = 25,
    ConnectToRoomInstance_ConnectionAlreadyInProgress = 26,
    ConnectToRoomInstance_AlreadyInRoom = 27,
    ConnectToRoomInstanceInternal = 28,
    ConnectToRoomInstanceInternal_Connected = 29,
}
