/*
 * Marks a parent change as a new, changed or old parent.
 */
using Il2CppDummyDll;

public enum ParentChangeKind
{
	NewParent,
	ChangedParent,
	OldParent
}
