/*
 * Plain data holders: FoldoutItem carries a foldout's text, indicator style, icon, open state and
 * callbacks, and IconEntry carries an icon sprite, an optional font style and a context object.
 */
using System;
using UnityEngine;

public class FoldoutItem : PanelDefinition
{
    public string Title2;
    public string Subtitle;
    public LANTARO.Foldout.IndicatorType Style;
    public Sprite Icon;
    public bool IsOpen { get; set; }
    public SelectionMode? OptionalSelection;
    public ItemState? OptionalLevel;
    /// <summary>
    /// Asked only when opening; returning false keeps the foldout closed, and null lets it open.
    /// </summary>
    public Func<bool> CanOpen;
    public Action<bool> OnToggled;
    private bool isOpen;
}

public class IconEntry : ElementBinding, IContextOwner
{
    public Sprite Icon { get; set; }

    public LANTARO.Data.FontStyleOption? OptionalValue { get; set; }

    public OptionalSettings Context { get; set; }
}
