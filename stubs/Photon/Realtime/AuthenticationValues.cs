// Stand-in for Photon.Realtime.AuthenticationValues: who connects; the user id becomes the local
// player's.
namespace Photon.Realtime
{
	public class AuthenticationValues
	{
		public string UserId;

		public AuthenticationValues()
		{
		}

		public AuthenticationValues(string userId)
		{
			UserId = userId;
		}
	}
}
