using System;
using System.Linq;
using RecNet.Permissions;
using Unity.Entities;

namespace RecNet
{
    /// <summary>
    /// The local player's view of the networked room instance.
    /// </summary>
    public class NetworkManager
    {
        public static readonly NetworkManager Instance = new NetworkManager();

        public long InstanceId { get; set; }

        /// <summary>
        /// Checks the local state against the room instance with the given id; by default, a room
        /// with no players left keeps no vote-kick session.
        /// </summary>
        public Action<long> CheckIntegrityAgainstRoom;

        public NetworkManager()
        {
            CheckIntegrityAgainstRoom = CheckIntegrity;
        }

        public Entity? LocalPlayer => RoomManager.Instance.FindPlayer(RoomManager.Instance.LocalRecord)?.Entity;

        public int PlayerCount => RoomManager.Instance.Players.Count();

        private void CheckIntegrity(long instanceId)
        {
            if (instanceId == InstanceId && PlayerCount == 0)
            {
                VoteKickSession.Instance.Clear();
            }
        }
    }
}
