// Stand-in for Photon.Realtime.ParameterCode: the parameter keys of the server's events (values as
// in Photon).
namespace Photon.Realtime
{
	public static class ParameterCode
	{
		public const byte ActorNr = 254;

		public const byte TargetActorNr = 253;

		public const byte Properties = 251;

		public const byte CustomEventContent = 245;
	}
}
