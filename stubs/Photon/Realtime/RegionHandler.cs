// Stand-in for Photon.Realtime.RegionHandler: the regions the server offers, pinged in the
// background; LocalServer answers the pings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Photon.Realtime
{
	public class RegionHandler
	{
		public List<Region> EnabledRegions { get; }

		/// <summary>The region with the lowest ping; null before any region is known.</summary>
		public Region BestRegion => EnabledRegions.OrderBy(region => region.Ping).FirstOrDefault();

		public RegionHandler(IEnumerable<string> regionCodes)
		{
			EnabledRegions = regionCodes.Select(code => new Region(code)).ToList();
		}

		/// <summary>Pings every region on the thread pool, then calls back with this handler.</summary>
		public bool PingMinimumOfRegions(Action<RegionHandler> onCompleteCallback, string previousSummary)
		{
			Task.Run(() =>
			{
				foreach (Region region in EnabledRegions)
				{
					region.Ping = LocalServer.Ping(region.Code);
				}
				onCompleteCallback(this);
			});
			return true;
		}
	}
}
