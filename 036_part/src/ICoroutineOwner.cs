/// <summary>
/// Something a started coroutine can be handed to as its owner.
/// </summary>
public interface ICoroutineOwner
{
}
