/// <summary>
/// One update a batch job applies to its entities.
/// </summary>
public struct ObjectUpdate
{
}
