/*
 * Carries one room-load request: room and sub-room ids plus the sub-room's asset-bundle and data
 * file paths, read from JSON.
 */
using System;

namespace BelriTro.Core.Studio.LocalTesting
{
    [Serializable]
    public class LoadRoomCommand
    {
        public long RoomId;
        public long SubRoomId;
        public string SubRoomAssetBundleFullPath;
        public string SubRoomDataFullPath;
    }
}
