/// <summary>
/// Distinguishes two object kinds: Prop is 0 and Gadget is 1.
/// </summary>
public enum BelriTroObjectKind
{
    Prop,
    Gadget
}
