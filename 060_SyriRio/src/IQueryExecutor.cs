/*
 * Contract for running an entity query serially, in parallel, or through an entity manager with a
 * chunk dispatcher.
 */
using Unity.Entities;

internal interface IEntityQueryExecutor
{
  void RunQuery(EntityQuery query, IterationContext context);

  void RunQueryParallel(EntityQuery query, IterationContext context);

  void RunQueryWithManager(EntityQuery query, EntityManager entityManager, ChunkDispatcher2 dispatcher);
}
