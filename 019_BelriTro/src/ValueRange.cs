/// <summary>
/// A sealed ValueStore&lt;T&gt; that adds nothing; since it has no constructors of its own, it is
/// built only through the parameterless base constructor.
/// </summary>
public sealed class ValueRange<T> : ValueStore<T> where T : struct
{
}
