using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.Json;
using AmplitudeAnalytics;

/// <summary>
/// Implements IAnalyticsClient. Callers that hold the interface see only the members declared
/// there. It is also the connections' analytics (IConnectionAnalytics): each logged action is an
/// event named after the action.
/// </summary>
public class AnalyticsClient : IAnalyticsClient, IConnectionAnalytics
{
	private readonly IUploadService uploadService;

	/// <summary>
	/// This client's own settings, made current while it builds a message, so the keys they
	/// disable are left out of its messages only.
	/// </summary>
	private readonly AmplitudeAnalyticsClient.Settings settings;

	/// <summary>
	/// Events built and not yet uploaded, oldest first, at most MaxEventQueueSize.
	/// </summary>
	private readonly List<Dictionary<string, object>> pendingEvents = new List<Dictionary<string, object>>();

	private readonly Dictionary<string, ConfigValue> configs = new Dictionary<string, ConfigValue>();

	private readonly long sessionId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

	private long sequenceNumber;

	private bool optedOut;

	public AnalyticsClient(AmplitudeAnalyticsClient.Settings settings)
	{
		this.settings = settings;
		uploadService = new AmplitudeAnalyticsClient(settings);
	}

	/// <summary>
	/// Raised to ask listeners to push out pending events; subscribers must unsubscribe or they
	/// stay referenced.
	/// </summary>
	public event Action FlushRequested;

	public event Action ResetRequested;

	/// <summary>
	/// context is optional and may be omitted for events with no user or device data. payload is
	/// a JSON object whose members become the event's properties.
	/// </summary>
	public ApiResponse SendEvent(string eventName, string payload, [Optional] IEventContext context)
	{
		if (IsOptedOut || (context != null && context.IsOptedOut))
		{
			return new ApiResponse(false, new ErrorDetail(0, "The user opted out."));
		}
		EventBuilder builder = AmplitudeAnalyticsEvent.CreateEventWithSequence(context?.UserId, eventName, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), sessionId, context?.AppVersion, ++sequenceNumber);
		if (!string.IsNullOrEmpty(payload))
		{
			foreach (JsonProperty property in JsonDocument.Parse(payload).RootElement.EnumerateObject())
			{
				builder.SetObjectProperty(property.Name, property.Value.Clone());
			}
		}
		AmplitudeAnalyticsClient.Current = settings;
		return Enqueue(builder.CreateMessage().BuildProperties());
	}

	// Properties
	public bool IsOptedOut
	{
		get
		{
			return optedOut;
		}
	}

	/// <summary>
	/// Sends the user's device and locale as an identify event, and takes the user's opt-out.
	/// </summary>
	public ApiResponse Identify(IEventContext context)
	{
		optedOut = context.IsOptedOut;
		IdentifyEventBuilder builder = AmplitudeAnalyticsIdentifyMessage.CreateIdentify(context.UserId, context.AppVersion).WithDeviceInfo(AmplitudeConstants.DeviceInfoFactory());
		if (context.Locale != null)
		{
			builder.WithProperty(AmplitudeConstants.Language, context.Locale);
		}
		return SendIdentify("$identify", builder);
	}

	public ApiResponse Group(IEventContext context, Dictionary<string, string> traits)
	{
		IdentifyEventBuilder builder = AmplitudeAnalyticsIdentifyMessage.CreateIdentify(context.UserId, context.AppVersion);
		foreach (KeyValuePair<string, string> trait in traits)
		{
			builder.WithProperty(trait.Key, trait.Value);
		}
		return SendIdentify("$groupidentify", builder);
	}

	public bool IsFeatureEnabled(string featureName)
	{
		return bool.TryParse(GetConfig(featureName).Value, out bool enabled) && enabled;
	}

	/// <summary>
	/// Asks the server once per name; later calls answer from what it gave.
	/// </summary>
	public ConfigValue GetConfig(string configName)
	{
		if (!configs.TryGetValue(configName, out ConfigValue config))
		{
			UploadResult<ErrorDetail> result = uploadService.IsEnabled
				? uploadService.Post(uploadService.Endpoint, new Dictionary<string, string> { { "api_key", uploadService.ApiKey }, { "name", configName } })
				: null;
			config = new ConfigValue(configName, result != null && result.IsSuccess ? result.Body : null);
			configs[configName] = config;
		}
		return config;
	}

	public Layer CreateSession(string layerName)
	{
		return new Layer(layerName, GetConfig(layerName));
	}

	public ConfigValue GetVariant(string experimentName)
	{
		return GetConfig(experimentName);
	}

	/// <summary>
	/// Uploads the pending events in batches of UploadBatchSize; a batch that fails stays pending.
	/// </summary>
	public ApiResponse Flush()
	{
		FlushRequested?.Invoke();
		if (pendingEvents.Count > 0 && !uploadService.IsEnabled)
		{
			return new ApiResponse(false, new ErrorDetail(0, "No server to upload to."));
		}
		while (pendingEvents.Count > 0)
		{
			int count = Math.Min(pendingEvents.Count, AmplitudeConstants.UploadBatchSize);
			Dictionary<string, string> payload = new Dictionary<string, string>
			{
				{ "api_key", uploadService.ApiKey },
				{ "event", JsonSerializer.Serialize(pendingEvents.GetRange(0, count)) }
			};
			UploadResult<ErrorDetail> result = uploadService.Post(uploadService.Endpoint, payload);
			if (!result.IsSuccess)
			{
				return new ApiResponse(false, result.Error);
			}
			pendingEvents.RemoveRange(0, count);
		}
		return new ApiResponse(true, default);
	}

	public void LogEvent(string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		LogAction("event", clientName, actionName, actionContext, additionalInfo, null);
	}

	public void LogWarning(string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		LogAction("warning", clientName, actionName, actionContext, additionalInfo, null);
	}

	public void LogInfo(string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		LogAction("info", clientName, actionName, actionContext, additionalInfo, null);
	}

	public void LogException(string clientName, string actionName, ServerAddress actionContext, Exception exception, [Optional] string additionalInfo)
	{
		LogAction("exception", clientName, actionName, actionContext, additionalInfo, exception);
	}

	/// <summary>
	/// An identify whose user property, named after the client, holds the status code and message.
	/// </summary>
	public void SetUserProperty(string clientName, StatusResponse status)
	{
		SendIdentify("$identify", AmplitudeAnalyticsIdentifyMessage.CreateIdentify(null, null).WithProperty(clientName, status.StatusCode + " " + status.StatusMessage));
	}

	/// <summary>
	/// Sends the action as an event whose properties are the level, the client, the server and,
	/// when given, the extra text and the exception's message.
	/// </summary>
	private void LogAction(string level, string clientName, string actionName, ServerAddress actionContext, string additionalInfo, Exception exception)
	{
		Dictionary<string, string> properties = new Dictionary<string, string>
		{
			{ "level", level },
			{ "client", clientName },
			{ "server", actionContext?.ToString() }
		};
		if (additionalInfo != null)
		{
			properties["info"] = additionalInfo;
		}
		if (exception != null)
		{
			properties["error"] = exception.Message;
		}
		SendEvent(actionName, JsonSerializer.Serialize(properties));
	}

	/// <summary>
	/// Refused, like an event, while the user is opted out.
	/// </summary>
	private ApiResponse SendIdentify(string eventType, IdentifyEventBuilder builder)
	{
		if (IsOptedOut)
		{
			return new ApiResponse(false, new ErrorDetail(0, "The user opted out."));
		}
		AmplitudeAnalyticsClient.Current = settings;
		Dictionary<string, object> properties = builder.CreateMessage().BuildProperties();
		properties[AmplitudeConstants.EventType] = eventType;
		return Enqueue(properties);
	}

	/// <summary>
	/// Drops the oldest event past MaxEventQueueSize, and uploads once a batch is full.
	/// </summary>
	private ApiResponse Enqueue(Dictionary<string, object> properties)
	{
		pendingEvents.Add(properties);
		if (pendingEvents.Count > AmplitudeConstants.MaxEventQueueSize)
		{
			pendingEvents.RemoveAt(0);
		}
		return pendingEvents.Count >= AmplitudeConstants.UploadBatchSize ? Flush() : new ApiResponse(true, default);
	}
}
