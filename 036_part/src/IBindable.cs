/*
 * A readable value plus per-owner change binding that returns an IDisposable.
 */
using System;

public interface IBindable<T>
{
	T Value
	{
		get;
	}

	IDisposable Bind(UnityEngine.Object owner, Action<T> onChanged);
}
