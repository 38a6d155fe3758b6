/*
 * Declares a try-style lookup from an int to a view Guid.
 */
using System;

public interface IPersistenceViewResolver
{
    bool TryGetPersistenceViewId(int nthModuleState, out Guid viewId);
}
