/*
 * Lets a type report its hierarchy field kind through one read-only property.
 */
using Il2CppDummyDll;

public interface IHierarchyNode
{
	MessageEnvelope.PhaseGroup.FieldKind Hierarchy { get; }
}
