/// <summary>
/// Something that an activation controller switches on or off.
/// </summary>
public interface IActivationState
{
}
