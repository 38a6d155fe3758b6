using System.Collections.Generic;
using System.Linq;
using RecNet.Permissions;
using Unity.Entities;

namespace RecNet
{
    /// <summary>
    /// The room's players and their options. Without a RoomProvider, callers fall back to RoomHost.
    /// </summary>
    public class RoomManager : IRoomManager
    {
        public static readonly RoomManager Instance = new RoomManager();

        private readonly List<IPlayer> players = new List<IPlayer>();

        public event PlayerEventHandler PlayerChanged;

        public IRoomProvider RoomProvider { get; set; }

        /// <summary>
        /// The local player's record.
        /// </summary>
        public Record LocalRecord { get; set; }

        public IEnumerable<IPlayer> Players => players;

        public void Join(IPlayer player)
        {
            players.Add(player);
            PlayerChanged?.Invoke(player.Entity);
        }

        public IReadOnlyList<IPlayer> GetRooms(bool includeEmpty = false)
        {
            return players.Where(player => includeEmpty || !player.IsDisconnected).ToList();
        }

        public IPlayer GetPlayer(Entity entity)
        {
            return players.FirstOrDefault(player => player.Entity == entity);
        }

        public bool IsPlayerPresent(Entity entity)
        {
            return GetPlayer(entity) != null;
        }

        public IReadOnlyList<IPlayer> GetPlayers(Entity entity, bool includeSelf = false)
        {
            return players.Where(player => includeSelf || player.Entity != entity).ToList();
        }

        /// <summary>
        /// True when the entity's player is in every access group of the record.
        /// </summary>
        public bool CheckPermission(Entity entity, Record record)
        {
            AccessGroupRegistry.AccessGroup groups = AccessGroupRegistry.GetAccessGroup(record);
            IPlayer player = GetPlayer(entity);
            return player != null && (AccessGroupRegistry.GetAccessGroup(player.Permission) & groups) == groups;
        }

        public IPlayer FindPlayer(Record record)
        {
            return players.FirstOrDefault(player => player.Permission == record);
        }

        public bool TrySetOption<T>(Record record, RoomPermission permission, bool broadcast, T value)
        {
            IPlayer player = FindPlayer(record);
            return player != null && player.WriteOption(permission, broadcast, value);
        }

        /// <summary>
        /// Lets go of the players, their listeners, the provider and the local record.
        /// </summary>
        public void Dispose()
        {
            players.Clear();
            PlayerChanged = null;
            RoomProvider = null;
            LocalRecord = default;
        }
    }
}
