/*
 * Derives from SystemContext and exposes WorldFlags through a get-only Context property.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

public class ContextHolder : SystemContext
{
    public WorldFlags Context { get; }
}
