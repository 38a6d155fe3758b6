namespace RecNet.Matchmaking
{
	/// <summary>
	/// The status a matchmaking session reports. Only named in signatures here.
	/// </summary>
	public class MatchmakingResult2
	{
	}
}
