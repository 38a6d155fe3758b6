/// <summary>
/// A message and its phase groups.
/// </summary>
public sealed class MessageEnvelope
{
	public sealed class PhaseGroup
	{
		/// <summary>
		/// The kind of field that places a node.
		/// </summary>
		public enum FieldKind
		{
			None,
			Hierarchy
		}
	}
}
