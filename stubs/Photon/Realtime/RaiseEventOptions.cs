// Stand-in for Photon.Realtime.RaiseEventOptions: the receivers of a raised event (a group, or
// the listed actors when given).
namespace Photon.Realtime
{
	public class RaiseEventOptions
	{
		public static readonly RaiseEventOptions Default = new RaiseEventOptions();

		public ReceiverGroup Receivers;

		public int[] TargetActors;
	}
}
