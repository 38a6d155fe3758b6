/// <summary>
/// Tests an item against arguments passed alongside it, so the predicate needs no captured state.
/// </summary>
public delegate TResult ArgsPredicate<TArgs, TSource, TResult>(in TArgs args, in TSource item);
