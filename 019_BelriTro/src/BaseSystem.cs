/// <summary>
/// Base of the object model's debug systems; the SystemBase API of GameSystemBase.
/// </summary>
public abstract class BaseSystem : GameSystemBase
{
}
