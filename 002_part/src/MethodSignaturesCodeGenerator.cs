/// <summary>
/// Declares a generic filter interface and several delegate types, some taking their argument by
/// readonly reference through in.
/// </summary>
public interface IFilter<T>
{
    bool Matches(in T item);
}

public delegate void RefValueHandler<T>(in T value);

[Marker]
public delegate bool ConditionProvider();

[Marker]
public delegate long LongProvider();

[Marker]
public delegate string TextTransform(string input, string option, bool flag);

[Marker]
public delegate void StringHandler(string text);

public delegate object ObjectResultFactory<T>(in T source);

/// <summary>
/// Because TResult is marked out, a mapper that returns string can be assigned where an
/// object-returning mapper is expected.
/// </summary>
public delegate TResult ValueMapper<T, out TResult>(in T value);
