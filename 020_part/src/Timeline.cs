/// <summary>
/// An entity's schedule (EntityState.Schedule). Only named in a field here.
/// </summary>
public class Timeline
{
}
