/// <summary>
/// Empty static class with no members, fields or state.
/// </summary>
public static class AsyncTasks
{
}
