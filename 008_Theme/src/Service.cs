using BelriTro.Audio;

/// <summary>
/// The game's shared services.
/// </summary>
public static class Service
{
	public static AudioService Audio { get; } = new AudioService();
}
