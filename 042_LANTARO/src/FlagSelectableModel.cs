/*
 * Re-exposes the enum-loading helpers of SelectableModel and returns this, so chained calls keep
 * the FlagSelectableModel type.
 */
using System;
using System.Collections.Generic;

public class FlagSelectableModel : SelectableModel
{
    public new FlagSelectableModel FromEnum<T>() where T : Enum
    {
        base.FromEnum<T>();
        return this;
    }

    public new FlagSelectableModel FromEnumValues<T>(IEnumerable<T> values) where T : Enum
    {
        base.FromEnumValues(values);
        return this;
    }
}
