/*
 * Contract that decides whether one entity may kick another, given protected entities, and reports
 * the kick mode or failure reason through out parameters.
 */
using System.Collections.Generic;
using RecNet.Permissions;
using Unity.Entities;

public interface IVoteKickValidator
{
    bool ValidateVoteKick(Entity initiator, Entity target, IEnumerable<Entity> protectedEntities, out KickMode kickMode, out KickFailureReason failureReason);
}
