using System;

/// <summary>
/// A value of a room's saved data together with the id of the view it belongs to.
/// </summary>
public class Wrapper<T>
{
	public Guid Id;

	public T Value;
}
