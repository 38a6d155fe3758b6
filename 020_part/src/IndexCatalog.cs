using System;
using System.Collections.Generic;

public sealed class IndexCatalog
{
    /// <summary>
    /// A HashSet, so recording the same key twice stores it only once.
    /// </summary>
    private readonly HashSet<string> _variablesWithOverwrittenValues;

    /// <summary>
    /// Holds one count per long id. A missing id is distinct from a stored count of zero.
    /// </summary>
    private readonly Dictionary<long, int> _simulatedReadCount;

    /// <summary>
    /// Guid keys are tracked apart from string keys, so a name and a Guid never collide.
    /// </summary>
    private readonly HashSet<Guid> _variablesWithOverwrittenGuidValues;

    public static IndexCatalog FromSource(SourceFile source)
    {
        return null;
    }

    public static IndexCatalog FromStream(RoomContext context)
    {
        return null;
    }

    public static IndexCatalog FromMaps(IEnumerable<string> names, IDictionary<long, int> indices)
    {
        return null;
    }

    /// <summary>
    /// The overloads are chosen at compile time from the argument's static type, not its runtime
    /// type.
    /// </summary>
    private void ProcessUpdate(SourceFile data)
    {
    }

    private void ProcessUpdate(RoomContext data)
    {
    }

    private void ProcessUpdate(ErrorInfo data)
    {
    }

    private void ProcessUpdate(StatusInfo data)
    {
    }

    private void ProcessUpdate(EntryItem data)
    {
    }

    private void AddVariableWithOverwrittenValue(string key)
    {
    }

    private void ProcessCommand(CommandRequest command)
    {
    }

    private void ProcessCommand(CommandResponse command)
    {
    }
}
