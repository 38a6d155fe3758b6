/*
 * Runs the local-testing load-room HTTP listener on a free port and posts two bodies to it.
 * Truncated JSON must get 400. A full command must reach the handler delegate with every field
 * intact and get 200. Cancelling the token ends the serving task.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BelriTro.Core.Studio.LocalTesting;
using Xunit;

public class LocalTestingTests
{
	[Fact]
	public async Task LoadRoomServerHandsOnThePostedCommandAndAnswersAMalformedOneWithAnError()
	{
		// Binding to port 0 lets the system pick a free port, which is read and released for the
		// handler to use.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		LoadRoomCommand received = null;
		var handler = new LoadRoomHandler((command, context, token) =>
		{
			received = command;
			return Task.CompletedTask;
		});
		using var cancel = new CancellationTokenSource();
		Task serving = handler.ReceiveCommandAsync(port, cancel.Token);
		using var client = new HttpClient();
		string url = "http://localhost:" + port + "/load-room/";
		// The data path comes from RoomLookups index 0 and must point at an existing file.
		string dataPath = RoomLookups.GetDataPath(0);

		HttpResponseMessage bad = await client.PostAsync(url, new StringContent("{\"RoomId\":", Encoding.UTF8));
		HttpResponseMessage good = await client.PostAsync(url, new StringContent(
			"{\"RoomId\":9007199254740993,\"SubRoomId\":3,\"SubRoomAssetBundleFullPath\":\"/rooms/b\",\"SubRoomDataFullPath\":\"" + dataPath + "\"}", Encoding.UTF8));
		// Both posts are awaited before cancelling, so both responses exist before the server
		// stops.
		cancel.Cancel();
		await serving;

		Assert.Equal(HttpStatusCode.BadRequest, bad.StatusCode);
		Assert.Equal(HttpStatusCode.OK, good.StatusCode);
		Assert.Equal(9007199254740993, received.RoomId);
		Assert.Equal(3, received.SubRoomId);
		Assert.Equal("/rooms/b", received.SubRoomAssetBundleFullPath);
		Assert.Equal(dataPath, received.SubRoomDataFullPath);
		Assert.True(File.Exists(received.SubRoomDataFullPath));
		Assert.Equal("LocalTestRoom", RoomLookups.GetSceneName(0));
	}
}
