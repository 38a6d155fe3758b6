using System.Collections.Generic;

/// <summary>
/// An enumerator that ViewEnumerable hands to foreach as it is.
/// </summary>
public interface ISequenceSource<T> : IEnumerator<T>
{
}
