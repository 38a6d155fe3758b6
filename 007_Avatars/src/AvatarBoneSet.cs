/// <summary>
/// The bones of an avatar's rig that its colliders and face follow.
/// </summary>
public class AvatarBoneSet
{
}
