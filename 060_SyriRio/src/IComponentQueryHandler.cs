/*
 * Contract for a handler tied to one component type that processes a query's matches and
 * mismatches and applies a shared iteration context.
 */
using Unity.Entities;

internal interface IComponentQueryHandler
{
  ComponentType QueryComponentType
  {
    get;
  }

  void ProcessMatches(EntityQuery query, IterationContext context);

  void ProcessMismatches(EntityQuery query, IterationContext context);

  void ApplyContext(IterationContext context);
}
