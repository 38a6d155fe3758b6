// Stand-in for ExitGames.Client.Photon.EventData: one event as the client receives it, with its
// code and parameters (sender and custom content under Photon's parameter codes).
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
	public class EventData
	{
		public byte Code;

		public readonly Dictionary<byte, object> Parameters = new Dictionary<byte, object>();

		public object this[byte key] => Parameters.TryGetValue(key, out object value) ? value : null;

		/// <summary>The actor number of the sender (parameter 254), 0 for the server.</summary>
		public int Sender => this[254] is int sender ? sender : 0;

		/// <summary>The content given to OpRaiseEvent (parameter 245).</summary>
		public object CustomData => this[245];
	}
}
