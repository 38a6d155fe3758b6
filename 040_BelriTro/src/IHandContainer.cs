/// <summary>
/// Exposes a hand collection and the active hand, and is also a haptic source.
/// </summary>
public interface IHandContainer : IHapticSource
{
	IHandCollection<IHand> Hands { get; }

	IHand ActiveHand { get; }
}
