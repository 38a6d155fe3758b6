/*
 * Builds sets of the variable names and non-empty variable ids that entries write, and a count of
 * reads per source id. Each factory makes an empty catalog and then fills it: a source file walks
 * its rooms, a room walks its items, and each item adds names and ids from its request command and
 * status info. Its response command and error each count as one read of their source id.
 */
using System;
using System.Collections.Generic;

public sealed class IndexCatalog
{
    private readonly HashSet<string> _variablesWithOverwrittenValues;

    private readonly Dictionary<long, int> _simulatedReadCount;

    private readonly HashSet<Guid> _variablesWithOverwrittenGuidValues;

    private IndexCatalog()
    {
        _variablesWithOverwrittenValues = new HashSet<string>();
        _simulatedReadCount = new Dictionary<long, int>();
        _variablesWithOverwrittenGuidValues = new HashSet<Guid>();
    }

    public static IndexCatalog FromSource(SourceFile source)
    {
        var catalog = new IndexCatalog();
        catalog.ProcessUpdate(source);
        return catalog;
    }

    public static IndexCatalog FromStream(RoomContext context)
    {
        var catalog = new IndexCatalog();
        catalog.ProcessUpdate(context);
        return catalog;
    }

    /// <summary>
    /// Names pass the same empty-string filter, and repeats collapse in the set; each index value
    /// becomes the read count for its key as given.
    /// </summary>
    public static IndexCatalog FromMaps(IEnumerable<string> names, IDictionary<long, int> indices)
    {
        var catalog = new IndexCatalog();
        foreach (string name in names)
        {
            catalog.AddVariableWithOverwrittenValue(name);
        }
        foreach (KeyValuePair<long, int> index in indices)
        {
            catalog._simulatedReadCount[index.Key] = index.Value;
        }
        return catalog;
    }

    private void ProcessUpdate(SourceFile data)
    {
        foreach (RoomContext room in data.Rooms)
        {
            ProcessUpdate(room);
        }
    }

    private void ProcessUpdate(RoomContext data)
    {
        foreach (EntryItem item in data.Items)
        {
            ProcessUpdate(item);
        }
    }

    /// <summary>
    /// A failed read still counts as a read of its source.
    /// </summary>
    private void ProcessUpdate(ErrorInfo data)
    {
        // GetValueOrDefault gives 0 for an unseen source, so the first read stores 1 and a second
        // stores 2.
        _simulatedReadCount[data.SourceId] = _simulatedReadCount.GetValueOrDefault(data.SourceId) + 1;
    }

    private void ProcessUpdate(StatusInfo data)
    {
        AddVariableWithOverwrittenValue(data.Variable);
        // Guid.Empty is not stored as an id, though the name was still added above.
        if (data.VariableId != Guid.Empty)
        {
            _variablesWithOverwrittenGuidValues.Add(data.VariableId);
        }
    }

    private void ProcessUpdate(EntryItem data)
    {
        // The four parts are checked on their own, so one item can add from all of them; the
        // null-conditional skips a missing request as well as a missing command.
        if (data.Request?.Command != null)
        {
            ProcessCommand(data.Request.Command);
        }
        if (data.Response?.Command != null)
        {
            ProcessCommand(data.Response.Command);
        }
        if (data.Status?.Info != null)
        {
            ProcessUpdate(data.Status.Info);
        }
        if (data.Error != null)
        {
            ProcessUpdate(data.Error);
        }
    }

    private void AddVariableWithOverwrittenValue(string key)
    {
        // Null and empty names are dropped here, for every caller.
        if (!string.IsNullOrEmpty(key))
        {
            _variablesWithOverwrittenValues.Add(key);
        }
    }

    private void ProcessCommand(CommandRequest command)
    {
        AddVariableWithOverwrittenValue(command.Variable);
        if (command.VariableId != Guid.Empty)
        {
            _variablesWithOverwrittenGuidValues.Add(command.VariableId);
        }
    }

    private void ProcessCommand(CommandResponse command)
    {
        // Counted the same way as an error: the first response for a source stores 1.
        _simulatedReadCount[command.SourceId] = _simulatedReadCount.GetValueOrDefault(command.SourceId) + 1;
    }
}
