/*
 * Holds constant error texts for the object-model hierarchy rules: destroying embodied objects,
 * keeping them under their embodied ancestors, cycles, depth limits, parent and child types for
 * networked objects, untracked or dead parents, and duplicate network ids.
 */
using Il2CppDummyDll;

public static class ErrorMessages
{
	public const string DontDestroyEmbodiedObjectsError = "Don't Destroy Embodied OM Objects! Use ObjectModel.Disembody(obj) instead!";

	public const string EmbodiedHierarchyError = "Embodied OM Objects must be kept in the same hierarchy as any Embodied ancestors!";

	/// <summary>
	/// The wording tells the caller that the parent change was refused, so the hierarchy is left as
	/// it was.
	/// </summary>
	public const string HierarchyCycleError = "Setting parent would have caused a cycle in the hierarchy, preventing modification.";

	public const string HierarchyDepthError = "The hierarchy is deeper than allowed";

	public const string NetworkedParentTypeError = "Networked objects can only be children of Containers or Gizmos";

	public const string NetworkedChildError = "Networked Objects can only be children of other networked objects";

	public const string UntrackedParentError = "Untracked Transform used as parent";

	public const string DeadEntityParentError = "Can't set parent with a dead entity";

	public const string NetworkIdInUseError = "NetworkId is already in use.";
}
