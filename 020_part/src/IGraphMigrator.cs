/*
 * Declares a graph migrator that runs a pre-initialization migration for a client and builds a new
 * graph, returning an int-to-int mapping.
 */
using System.Collections.Generic;

public interface IGraphMigrator
{
    void InitializeNewGraph(GraphSettings settings, out Dictionary<int, int> idToIndexMappings);

    void RunPreInitializationMigration(IClientIdentity client, MigrationOptions options);
}
