/// <summary>
/// An empty struct with no fields or members, so every instance carries no state.
/// </summary>
internal struct TaskHelpers
{
}
