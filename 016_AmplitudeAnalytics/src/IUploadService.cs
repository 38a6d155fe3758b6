/*
 * AnalyticsClient checks IsEnabled, then posts key-value payloads containing ApiKey to Endpoint,
 * and reads IsSuccess, Body and Error from the result.
 */
using System.Collections.Generic;

public interface IUploadService
{
	// Properties
	bool IsEnabled { get; }

	string ApiKey { get; }

	string Endpoint { get; }

	string ProxyUrl { get; }

	string UserAgent { get; }

	// Methods
	UploadResult<ErrorDetail> Post(string url, Dictionary<string, string> payload, bool compress = false);

	UploadResult<ErrorDetail> PostWithHeaders(string url, string body, string contentType, string authorization);
}
