/*
 * Bundles the parts of an entity query: an all-slot type, an optional any-slot type, a required
 * type and an arbitrary tag object. Both factories put TTag read-only in the all slot and TReq
 * read-only as the required type; ForMissing also fills the any slot with TMissing in subtractive
 * access mode.
 */
using Unity.Entities;

public readonly struct QueryDescription
{
	public QueryDescription(ComponentType? allComponents, ComponentType? anyComponents, ComponentType requiredComponent, object tag)
	{
		AllComponents = allComponents;
		AnyComponents = anyComponents;
		RequiredComponent = requiredComponent;
		Tag = tag;
	}

	public static QueryDescription ForRequired<TReq, TTag>(object tag)
	{
		return new QueryDescription(ComponentType.ReadOnly<TTag>(), null, ComponentType.ReadOnly<TReq>(), tag);
	}

	/// <summary>
	/// TMissing goes in the any slot as an excluded type.
	/// </summary>
	public static QueryDescription ForMissing<TReq, TMissing, TTag>(object tag)
	{
		return new QueryDescription(ComponentType.ReadOnly<TTag>(), new ComponentType(typeof(TMissing), ComponentType.AccessMode.Subtractive), ComponentType.ReadOnly<TReq>(), tag);
	}

	public readonly ComponentType? AllComponents;
	public readonly ComponentType? AnyComponents;
	public readonly ComponentType RequiredComponent;
	public readonly object Tag;
}
