/*
 * Immutable batch of game objects paired with integer values, reporting a count set by the caller
 * and yielding each object with its matching integer.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public readonly struct GameObjectBatch
{
    private readonly IEnumerable<ObjectSource> SpawnPairs;
    private readonly IReadOnlyList<GameObject> Sides;
    private readonly IReadOnlyList<int> Poses;
    private readonly int Alignment;

    public GameObjectBatch(IEnumerable<ObjectSource> Pairs, IReadOnlyList<GameObject> Sides, IReadOnlyList<int> Poses, int Alignment)
    {
        this.SpawnPairs = Pairs;
        this.Sides = Sides;
        this.Poses = Poses;
        this.Alignment = Alignment;
    }

    /// <summary>
    /// Depends only on the count given at construction, not on how many objects Sides holds.
    /// </summary>
    public bool HasItems => Count > 0;

    public int Count => Alignment;

    public IEnumerable<GameObject> GameObjects => Sides;

    public IEnumerable<(GameObject, int)> PairWithIndices()
    {
        // Zip pairs entries by position and stops at the shorter list, so any extra objects or
        // integers are left out.
        return Sides.Zip(Poses, (gameObject, index) => (gameObject, index));
    }
}
