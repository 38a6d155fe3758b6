/*
 * Sends analytics uploads over HTTP through one HttpClient built from Settings, which uses a proxy
 * when one is set. Post form-encodes a payload and can gzip it. PostWithHeaders sends a raw body
 * with its own content type and Authorization header. Both hand the request to Send, which adds
 * the User-Agent, sends it synchronously and turns the reply into an UploadResult: the body on a
 * success status, or else an ErrorDetail with the status code, or code 0 when the request never
 * completes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace AmplitudeAnalytics
{
	/// <summary>
	/// The upload service: posts to the server its settings name (no address of its own).
	/// </summary>
	public class AmplitudeAnalyticsClient : IUploadService
	{
		/// <summary>
		/// The settings of the client building a message on this thread; AmplitudeConstants.IsEnabled
		/// reads their disabled keys.
		/// </summary>
		[ThreadStatic]
		internal static Settings Current;

		private readonly Settings settings;

		private readonly HttpClient http;

		public AmplitudeAnalyticsClient(Settings settings)
		{
			this.settings = settings;
			HttpClientHandler handler = new HttpClientHandler();
			if (!string.IsNullOrEmpty(settings.proxyUrl))
			{
				handler.Proxy = new WebProxy(settings.proxyUrl);
			}
			http = new HttpClient(handler);
		}

		/// <summary>
		/// Needs both a key and a server address; the proxy is optional.
		/// </summary>
		public bool IsEnabled => !string.IsNullOrEmpty(settings.apiKey) && !string.IsNullOrEmpty(settings.serverUrl);

		public string ApiKey => settings.apiKey;

		public string Endpoint => settings.serverUrl;

		public string ProxyUrl => settings.proxyUrl;

		public string UserAgent => "AmplitudeAnalytics/" + AmplitudeConstants.ApiVersion;

		public UploadResult<ErrorDetail> Post(string url, Dictionary<string, string> payload, bool compress = false)
		{
			HttpContent content = new FormUrlEncodedContent(payload);
			if (compress)
			{
				MemoryStream zipped = new MemoryStream();
				// leaveOpen keeps zipped usable after the gzip stream is disposed, and disposing
				// it is what flushes the last compressed block, so ToArray must come after the
				// using block.
				using (GZipStream gzip = new GZipStream(zipped, CompressionLevel.Fastest, leaveOpen: true))
				{
					content.ReadAsStream().CopyTo(gzip);
				}
				// The form's content type is carried over so that the server still reads the
				// unzipped bytes as form data, with gzip named as the encoding.
				MediaTypeHeaderValue type = content.Headers.ContentType;
				content = new ByteArrayContent(zipped.ToArray());
				content.Headers.ContentType = type;
				content.Headers.ContentEncoding.Add("gzip");
			}
			return Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = content });
		}

		public UploadResult<ErrorDetail> PostWithHeaders(string url, string body, string contentType, string authorization)
		{
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent(body) };
			request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
			request.Headers.TryAddWithoutValidation("Authorization", authorization);
			return Send(request);
		}

		private UploadResult<ErrorDetail> Send(HttpRequestMessage request)
		{
			request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
			try
			{
				using HttpResponseMessage response = http.Send(request);
				string body = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
				return response.IsSuccessStatusCode
					? new UploadResult<ErrorDetail>(true, body, default)
					: new UploadResult<ErrorDetail>(false, body, new ErrorDetail((int)response.StatusCode, body));
			}
			catch (HttpRequestException e)
			{
				// Only HttpRequestException becomes a result here, with a null Body and code 0;
				// other exceptions reach the caller.
				return new UploadResult<ErrorDetail>(false, null, new ErrorDetail(0, e.Message));
			}
		}

		/// <summary>
		/// Where and how events go: the server's address, the project's key, and the wire keys
		/// (AmplitudeConstants) left out of what is sent.
		/// </summary>
		[Serializable]
		public class Settings
		{
			public string apiKey;

			public string serverUrl;

			public string proxyUrl;

			public List<string> disabledKeys = new List<string>();
		}
	}
}
