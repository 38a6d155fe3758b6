/*
 * Checks the analytics client against a LocalAnalyticsReceiver listening on a local URL. The tests
 * cover how an event's properties are laid out and limited, and that events queue until Flush
 * uploads them. They also check that feature flags come back from the receiver, that an opted-out
 * user sends nothing, that a refused upload keeps its events, and that settings and disabled keys
 * shape what is sent. The Settings helper boots the engine host and fills a settings component
 * from JSON; the private Context gives Identify fixed answers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Amplitude;
using AmplitudeAnalytics;
using UnityEngine;
using Xunit;

public class AmplitudeAnalyticsTests
{
	/// <summary>
	/// Boot comes first so GameObject and AddComponent have an engine to run on; FromJsonOverwrite
	/// then writes only the fields named in the JSON, which the settings test relies on when it
	/// later adds the force flag on top.
	/// </summary>
	private static AGAmplitudeAnalyticsSettings Settings(string json)
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var settings = new GameObject("Analytics").AddComponent<AGAmplitudeAnalyticsSettings>();
		JsonUtility.FromJsonOverwrite(json, settings);
		return settings;
	}

	[Fact]
	public void AnEventBuildsItsPropertiesUnderTheWireKeysWithinTheLimits()
	{
		string longText = new string('a', 2000);
		// The 2000-character text shows the limit: SetStringProperty cuts it to
		// MaxPropertyValueLength while SetRawStringProperty keeps all of it, and the spaces around
		// home are trimmed.
		Dictionary<string, object> properties = AmplitudeAnalyticsEvent.CreateEvent("u", "click", 1000, 5, "1.0")
			.SetStringProperty("screen", " home ")
			.SetStringProperty("long", longText)
			.SetRawStringProperty("raw", longText)
			.WithRevenue(new AmplitudeAnalyticsIdentifyMessage.RevenueData { price = 2, quantity = 1, productId = "p" })
			.CreateMessage().BuildProperties();
		var user = AmplitudeAnalyticsIdentifyMessage.CreateIdentify("u", "1.0").WithProperty("level", 3L).CreateMessage().BuildProperties();

		Assert.Equal("click", properties[AmplitudeConstants.EventType]);
		Assert.Equal("u", properties[AmplitudeConstants.UserId]);
		Assert.Equal(1000L, properties[AmplitudeConstants.EventTime]);
		Assert.Equal("p", properties[AmplitudeConstants.ProductId]);
		// Event properties sit in a nested dictionary under their own key, apart from top-level
		// fields such as user id, event time and product id.
		var events = (Dictionary<string, object>)properties[AmplitudeConstants.EventProperties];
		Assert.Equal("home", events["screen"]);
		Assert.Equal(AmplitudeConstants.MaxPropertyValueLength, ((string)events["long"]).Length);
		Assert.Equal(longText, events["raw"]);
		Assert.Equal(3L, ((Dictionary<string, object>)user[AmplitudeConstants.UserProperties])["level"]);
	}

	[Fact]
	public void TheClientUploadsItsEventsToTheReceiverReadsFlagsFromItAndSendsNothingForAnOptedOutUser()
	{
		using var receiver = new LocalAnalyticsReceiver();
		receiver.Configs["new_menu"] = "true";
		var settings = Settings("{\"editorSettings\":{\"apiKey\":\"key\",\"serverUrl\":\"" + receiver.Url + "\"},\"forceEditorSettingsForDevelopers\":true}");
		var client = new AnalyticsClient(settings.ActiveSettings);

		// SendEvent only queues and accepts a null property string: the receiver stays empty until
		// Flush uploads both events in order.
		Assert.True(client.SendEvent("click", "{\"button\":\"play\"}").IsSuccess);
		Assert.True(client.SendEvent("close", null).IsSuccess);
		Assert.Empty(receiver.Events);
		Assert.True(client.Flush().IsSuccess);

		Assert.Equal(new[] { "click", "close" }, receiver.Events.Select(e => e.GetProperty("event_type").GetString()));
		Assert.Equal("play", receiver.Events[0].GetProperty("event_properties").GetProperty("button").GetString());
		Assert.True(client.IsFeatureEnabled("new_menu"));
		Assert.False(client.IsFeatureEnabled("old_menu"));

		// Once the context says opted out, Identify and SendEvent fail and the later Flush adds
		// nothing, so the count stays at the two events sent before.
		Assert.False(client.Identify(new Context { IsOptedOut = true }).IsSuccess);
		Assert.False(client.SendEvent("click", null).IsSuccess);
		client.Flush();
		Assert.Equal(2, receiver.Events.Count);
	}

	[Fact]
	public void AnUploadThatFailsKeepsItsEventsForTheNextFlush()
	{
		// The receiver refuses a key other than its own with code 400; switching it to the
		// client's key lets the second Flush deliver the single event kept from the first.
		using var receiver = new LocalAnalyticsReceiver { ApiKey = "right" };
		var client = new AnalyticsClient(new AmplitudeAnalyticsClient.Settings { apiKey = "wrong", serverUrl = receiver.Url });

		client.SendEvent("click", null);
		ApiResponse refused = client.Flush();
		Assert.False(refused.IsSuccess);
		Assert.Equal(400, refused.Error.Code);
		Assert.Empty(receiver.Events);

		receiver.ApiKey = "wrong";
		Assert.True(client.Flush().IsSuccess);
		Assert.Single(receiver.Events);
	}

	[Fact]
	public void SettingsAnswerTheEditorSettingsWhenForcedAndEachClientLeavesOutItsOwnDisabledKeys()
	{
		using var receiver = new LocalAnalyticsReceiver();
		var settings = Settings("{\"editorSettings\":{\"apiKey\":\"key\",\"serverUrl\":\"" + receiver.Url + "\",\"disabledKeys\":[\"os_name\"]}}");
		// Without forceEditorSettingsForDevelopers, ActiveSettings is null here; overwriting just
		// that flag makes it return the editor settings.
		Assert.Null(settings.ActiveSettings);
		JsonUtility.FromJsonOverwrite("{\"forceEditorSettingsForDevelopers\":true}", settings);
		Assert.Equal("key", settings.ActiveSettings.apiKey);

		var limited = new AnalyticsClient(settings.ActiveSettings);
		var full = new AnalyticsClient(new AmplitudeAnalyticsClient.Settings { apiKey = "key", serverUrl = receiver.Url });
		limited.Identify(new Context());
		limited.Flush();
		full.Identify(new Context());
		full.Flush();
		// The limited client, whose settings disable os_name, sends its identify without that key
		// but still with the OS version; the full client sends both.
		var device = AmplitudeConstants.DeviceInfoFactory();

		Assert.NotNull(device.osName);
		Assert.False(receiver.Events[0].TryGetProperty(AmplitudeConstants.OsName, out _));
		Assert.Equal(device.osVersion, receiver.Events[0].GetProperty(AmplitudeConstants.OsVersion).GetString());
		Assert.Equal(device.osName, receiver.Events[1].GetProperty(AmplitudeConstants.OsName).GetString());
	}

	/// <summary>
	/// Fixed answers for Identify; only IsOptedOut can be changed, which the opt-out test uses.
	/// </summary>
	private class Context : IEventContext
	{
		public bool IsOptedOut { get; set; }

		public bool IsDebugMode => false;

		public bool IsLimitAdTracking => false;

		public bool IsFirstLaunch => false;

		public bool? HasConsent => null;

		public int? SessionCount => null;

		public int RetryCount => 0;

		public string Locale => null;

		public string AppVersion => "1.0";

		public string DeviceId => null;

		public string UserId => "u";

		public string Platform => null;

		public string Country => null;

		public double Latitude => 0;
	}
}
