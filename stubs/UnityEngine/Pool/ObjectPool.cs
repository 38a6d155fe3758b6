// Stand-in for UnityEngine.Pool.ObjectPool<T>: a stack of released objects handed out again by Get,
// new ones made by createFunc when the stack is empty.
using System;
using System.Collections.Generic;

namespace UnityEngine.Pool
{
	public class ObjectPool<T> where T : class
	{
		private readonly Stack<T> inactive = new Stack<T>();

		private readonly Func<T> createFunc;

		private readonly Action<T> actionOnGet;

		private readonly Action<T> actionOnRelease;

		public ObjectPool(Func<T> createFunc, Action<T> actionOnGet = null, Action<T> actionOnRelease = null)
		{
			this.createFunc = createFunc ?? throw new ArgumentNullException(nameof(createFunc));
			this.actionOnGet = actionOnGet;
			this.actionOnRelease = actionOnRelease;
		}

		public T Get()
		{
			T element = inactive.Count == 0 ? createFunc() : inactive.Pop();
			actionOnGet?.Invoke(element);
			return element;
		}

		public void Release(T element)
		{
			if (inactive.Count > 0 && inactive.Contains(element))
			{
				throw new InvalidOperationException("Trying to release an object that has already been released to the pool.");
			}
			actionOnRelease?.Invoke(element);
			inactive.Push(element);
		}
	}
}
