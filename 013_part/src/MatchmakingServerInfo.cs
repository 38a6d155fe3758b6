namespace RecNet.Matchmaking
{
	/// <summary>
	/// The server a matchmaking join leads to. Only named in signatures here.
	/// </summary>
	public class MatchmakingServerInfo
	{
	}
}
