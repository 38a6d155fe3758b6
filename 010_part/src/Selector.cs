/// <summary>
/// Maps a source item, taken by reference so a large struct is not copied, to a result.
/// </summary>
public delegate TResult Selector<TSource, TResult>(ref TSource source);
