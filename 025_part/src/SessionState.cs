using System.Collections.Generic;
using Unity.Entities;

namespace RecNet.Permissions
{
    /// <summary>
    /// A vote's state: its current target (under a permission), who voted, who is exempt, and
    /// whether a vote waits to start.
    /// </summary>
    public class SessionState<TCodec, TPermission>
    {
        public (Entity? Target, TPermission Permission) Current;

        public readonly List<Entity> Voters = new List<Entity>();

        public readonly List<Entity> Exempt = new List<Entity>();

        public bool IsPending;
    }
}
