/*
 * Returns a task that waits for the shapes under a key, cancellable by token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

public interface LodPolicy
{
    Task WaitForShapes(ShapeRegistry<global::System.String>.ShapeKey key, CancellationToken cancellationToken);
}
