/// <summary>
/// Ways an object can be handled: as static, dynamic, selected, or a skinned bone.
/// </summary>
public enum ObjectMode
{
	Static,
	Dynamic,
	Selected,
	SkinnedBone
}
