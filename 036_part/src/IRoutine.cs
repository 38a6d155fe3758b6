/// <summary>
/// A routine that can be waited for by another.
/// </summary>
public interface IRoutine
{
	bool IsFinished { get; }
}
