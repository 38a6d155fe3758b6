/*
 * Holds a configuration record as plain data: public fields, read-only level bounds, properties
 * that only the class itself can set, and a private list of id and name pairs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

public class ConfigurationData
{
    public bool IsEnabled;

    public readonly int MinimumLevel;

    public readonly int MaximumLevel;

    public readonly int DefaultLevel;

    /// <summary>
    /// Null means no size range is given; otherwise it holds a Min and Max pair.
    /// </summary>
    public (int Min, int Max)? SizeRange;

    public int Priority { get; private set; }

    public bool IsLocked { get; private set; }

    public int Version { get; private set; }

    public int Depth { get; private set; }

    public int Timeout { get; private set; }

    public string Label { get; private set; }

    public BrowserSnapshot Preferences;

    private List<ConfigurationData.NamedEntry> entries;

    public struct NamedEntry
    {
        public int Id;

        public string Name;
    }
}
