// Stand-in for ExitGames.Client.Photon.Hashtable: the Photon client's key/value table (custom
// properties, event content), a dictionary of objects as in Photon.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
	public class Hashtable : Dictionary<object, object>
	{
	}
}
