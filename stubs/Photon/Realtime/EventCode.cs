// Stand-in for Photon.Realtime.EventCode: the codes of the events the server itself sends (values
// as in Photon).
namespace Photon.Realtime
{
	public static class EventCode
	{
		public const byte Join = 255;

		public const byte Leave = 254;

		public const byte PropertiesChanged = 253;
	}
}
