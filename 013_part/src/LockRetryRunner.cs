/// <summary>
/// Runs one pipeline operation, retrying while its lock is taken. Only named in signatures here.
/// </summary>
public class LockRetryRunner
{
}
