using System.Collections.Generic;
using System.Linq;
using Unity.Entities;

namespace RecNet.Permissions
{
    /// <summary>
    /// The room's one vote-kick session.
    /// </summary>
    public class VoteKickSession : SessionState<SerializerCodec, RoomPermission>
    {
        public static readonly VoteKickSession Instance = new VoteKickSession();

        public SessionStatus Status;

        /// <summary>
        /// The voters and the exempt.
        /// </summary>
        public IEnumerable<Entity> Participants => Voters.Concat(Exempt);

        /// <summary>
        /// A finished vote lets go of its target.
        /// </summary>
        public VoteKickSession Refresh()
        {
            if (Status == SessionStatus.Finished)
            {
                Current = default;
            }
            return this;
        }

        public void Clear()
        {
            Current = default;
            Voters.Clear();
            Exempt.Clear();
            IsPending = false;
            Status = SessionStatus.None;
        }
    }
}
