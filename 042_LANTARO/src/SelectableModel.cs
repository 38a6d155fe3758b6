/*
 * Holds a selectable list's caption, items and current value, each of which can be a stored value
 * or a callback read on every access. Caption and Items prefer NameProvider and ItemsProvider over
 * their stored fields. CurrentValue has no storage of its own and goes through ValueProvider and
 * ValueChanged. FromEnum fills Items with an enum's values and returns the model for chaining.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;

public class SelectableModel : SelectableItem
{
    private string caption;
    public Func<string> NameProvider;
    private IReadOnlyList<object> items;

    public string Caption
    {
        get => NameProvider != null ? NameProvider() : caption;
        set => caption = value;
    }

    public SelectionMode? SelectedValue { get; set; }
    public ItemState? SelectedOption { get; set; }
    public FontStyles? LabelStyle { get; set; }

    public IReadOnlyList<object> Items
    {
        get => ItemsProvider != null ? ItemsProvider() : items;
        set => items = value;
    }

    public Func<IReadOnlyList<object>> ItemsProvider { get; set; }
    public Func<object, string> ItemTextFormatter { get; set; }
    public Func<object> ValueProvider { get; set; }
    public Action<object> ValueChanged { get; set; }

    public virtual object CurrentValue
    {
        // Reads as null when no ValueProvider is set; a set with no ValueChanged is dropped.
        get => ValueProvider?.Invoke();
        set => ValueChanged?.Invoke(value);
    }

    public Func<bool> CanSelect { get; set; }
    /// <summary>
    /// Ready only once items exist; a missing CanSelect counts as allowed.
    /// </summary>
    public bool IsReady => Items != null && (CanSelect == null || CanSelect());
    public int SelectedIndex { get; set; }
    public bool IsOpen { get; set; }
    public Action Opened { get; set; }
    public Action Closed { get; set; }

    public SelectableModel FromEnum<T>() where T : Enum
    {
        return FromEnumValues(Enum.GetValues(typeof(T)).Cast<T>());
    }

    public SelectableModel FromEnumValues<T>(IEnumerable<T> values) where T : Enum
    {
        // Copied into a list, so later changes to the source sequence don't reach Items; the copy
        // is hidden while ItemsProvider is set.
        Items = values.Cast<object>().ToList();
        return this;
    }
}
