/// <summary>
/// Six search scopes; Self has value 0, so it is the default value of the enum.
/// </summary>
public enum SearchScope
{
	Self,
	Parent,
	Children,
	SelfAndParent,
	SelfAndChildren,
	NestedParent
}
