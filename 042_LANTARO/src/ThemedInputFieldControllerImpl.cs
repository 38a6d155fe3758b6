using System;
using LANTARO.Data;
using UnityEngine.UI;

#pragma warning disable CA1416
public abstract class ThemedInputFieldControllerImpl<T> : InputFieldControllerImpl<T> where T : class, IViewComponent
{
    #region Effects

    /// <summary>
    /// Null until the original colors are first captured, so the default is stored only once.
    /// </summary>
    [NonSerialized]
    private ColorBlock? defaultColorBlock;
    [NonSerialized]
    private ColorBlock themeColorBlock;

    /// <summary>
    /// Decides whether typing into the field is permitted.
    /// </summary>
    protected abstract bool TypableEditorAllowed { get; }

    protected override void OnInitialize()
    {
        defaultColorBlock ??= inputField.colors;
    }

    /// <summary>
    /// The field takes typing only where the editor allows it, with its own tints kept.
    /// </summary>
    protected override void Configure()
    {
        inputField.readOnly = !TypableEditorAllowed;
    }
    #endregion
}
