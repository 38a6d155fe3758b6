// Stand-in for Photon.Realtime.Region: a server region and its measured ping in milliseconds.
namespace Photon.Realtime
{
	public class Region
	{
		public const int UnreachablePing = 4000;

		public string Code { get; }

		public int Ping { get; set; } = UnreachablePing;

		public Region(string code)
		{
			Code = code;
		}
	}
}
