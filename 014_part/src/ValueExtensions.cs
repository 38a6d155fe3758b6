/*
 * An entity counts as empty only when it equals Entity.Null.
 */
using Unity.Entities;

public static partial class ValueExtensions
{
	public static bool IsEmpty(this Entity entity)
	{
		return entity == Entity.Null;
	}
}
