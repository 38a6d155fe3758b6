using System;
using System.Collections.Generic;

/// <summary>
/// Holds values in reusable slots; a value stays in until the lease returned for it is disposed.
/// </summary>
internal sealed class ValueBuffer<T>
{
	private readonly List<T> _values = new List<T>();

	private readonly Stack<int> _free = new Stack<int>();

	public BufferLease Rent(in T value)
	{
		int index = _free.Count > 0 ? _free.Pop() : _values.Count;
		if (index == _values.Count)
		{
			_values.Add(value);
		}
		else
		{
			_values[index] = value;
		}
		return new BufferLease(this, index);
	}

	private void Release(int index)
	{
		_values[index] = default(T);
		_free.Push(index);
	}

	/// <summary>
	/// One value's slot; Dispose frees it. default(BufferLease) holds no slot.
	/// </summary>
	public readonly struct BufferLease : IDisposable
	{
		private readonly ValueBuffer<T> _owner;

		private readonly int _index;

		internal BufferLease(ValueBuffer<T> owner, int index)
		{
			_owner = owner;
			_index = index;
		}

		public void Dispose()
		{
			_owner?.Release(_index);
		}
	}
}
