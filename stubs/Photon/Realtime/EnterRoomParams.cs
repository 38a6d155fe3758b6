// Stand-in for Photon.Realtime.EnterRoomParams: the room to join or create.
namespace Photon.Realtime
{
	public class EnterRoomParams
	{
		public string RoomName;
	}
}
