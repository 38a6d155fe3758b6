/// <summary>
/// A modifier of an entity (EntityState.Modifiers). Only named in a field here.
/// </summary>
public class Modifier
{
}
