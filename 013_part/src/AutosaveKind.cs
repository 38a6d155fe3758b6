/// <summary>
/// The kind of a room record: one record of each kind is kept per room and subroom.
/// </summary>
public enum AutosaveKind
{
	Auto,
	Manual
}
