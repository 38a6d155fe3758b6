// Stand-in for Photon.Realtime.ReceiverGroup: who in the room gets a raised event.
namespace Photon.Realtime
{
	public enum ReceiverGroup : byte
	{
		Others = 0,
		All = 1,
		MasterClient = 2
	}
}
