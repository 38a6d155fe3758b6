/*
 * Holds a record source and room data, and nests PlanResult, which pairs a list of change records
 * with a list of entity keys.
 */
using System.Collections.Generic;

internal struct PlanBuilder
{
    private IRecordSource roomManager;

    private RoomData data;

    public struct PlanResult
    {
        /// <summary>
        /// Stores the given list references as they are, so a null argument leaves that field null.
        /// </summary>
        public PlanResult(List<ChangeRecord> requests, List<EntityKey> instances)
        {
            this.Requests = requests;
            this.Instances = instances;
        }

        public List<ChangeRecord> Requests;

        public List<EntityKey> Instances;
    }
}
