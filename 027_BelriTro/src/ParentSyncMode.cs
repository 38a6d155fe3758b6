/// <summary>
/// Three int-backed modes, 0 to 2; zero is the default value for components holding it.
/// </summary>
public enum ParentSyncMode : int
{
	OnlyForReducedPhysicsRateAndNotParenting = 0,
	Never = 1,
	OnEvenWhenParenting = 2
}
