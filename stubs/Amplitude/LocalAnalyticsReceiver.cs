// Not an Amplitude API: a small receiver on this machine in place of Amplitude's upload server.
// It answers HTTP posts on localhost (a free port): a form with `api_key` and `event` (a JSON array)
// is an upload, whose events it keeps; a form with `name` asks for a config, answered from Configs.
// A missing key, or one other than ApiKey when that is set, is refused (400) as Amplitude does.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Web;

namespace Amplitude
{
	public sealed class LocalAnalyticsReceiver : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();

		private readonly object sync = new object();

		private readonly List<JsonElement> events = new List<JsonElement>();

		/// <summary>The address to put in the settings: http://localhost:{port}/.</summary>
		public readonly string Url;

		/// <summary>The values of flags, configs and variants, by name.</summary>
		public readonly Dictionary<string, string> Configs = new Dictionary<string, string>();

		/// <summary>The only key accepted; any key when null.</summary>
		public volatile string ApiKey;

		public LocalAnalyticsReceiver()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://localhost:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			listener.BeginGetContext(OnContext, null);
		}

		/// <summary>Every event uploaded so far, in the order received.</summary>
		public IReadOnlyList<JsonElement> Events
		{
			get
			{
				lock (sync)
				{
					return events.ToArray();
				}
			}
		}

		private void OnContext(IAsyncResult asyncResult)
		{
			HttpListenerContext context;
			try
			{
				context = listener.EndGetContext(asyncResult);
				listener.BeginGetContext(OnContext, null);
			}
			catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
			{
				return;
			}
			Stream body = context.Request.InputStream;
			if (context.Request.Headers["Content-Encoding"] == "gzip")
			{
				body = new GZipStream(body, CompressionMode.Decompress);
			}
			NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(body).ReadToEnd());
			int status = 200;
			string answer;
			string key = ApiKey;
			if (string.IsNullOrEmpty(form["api_key"]) || (key != null && form["api_key"] != key))
			{
				status = 400;
				answer = "{\"code\":400,\"error\":\"Invalid API key\"}";
			}
			else if (form["event"] != null)
			{
				JsonElement batch = JsonDocument.Parse(form["event"]).RootElement;
				lock (sync)
				{
					foreach (JsonElement item in batch.EnumerateArray())
					{
						events.Add(item.Clone());
					}
				}
				answer = "{\"code\":200,\"events_ingested\":" + batch.GetArrayLength() + "}";
			}
			else
			{
				lock (sync)
				{
					Configs.TryGetValue(form["name"] ?? "", out answer);
				}
				status = answer == null ? 404 : 200;
				answer ??= "";
			}
			byte[] bytes = Encoding.UTF8.GetBytes(answer);
			context.Response.StatusCode = status;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
