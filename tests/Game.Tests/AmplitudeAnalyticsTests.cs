using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Amplitude;
using AmplitudeAnalytics;
using UnityEngine;
using Xunit;

public class AmplitudeAnalyticsTests
{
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
		var events = (Dictionary<string, object>)properties[AmplitudeConstants.EventProperties];
		Assert.Equal("home", events["screen"]);
		Assert.Equal(AmplitudeConstants.MaxPropertyValueLength, ((string)events["long"]).Length);
		Assert.Equal(longText, events["raw"]);
		Assert.Equal(3L, ((Dictionary<string, object>)user[AmplitudeConstants.UserProperties])["level"]);
	}

	[Fact]
	public void TheClientUploadsItsEventsToTheReceiverAndReadsFlagsFromIt()
	{
		using var receiver = new LocalAnalyticsReceiver();
		receiver.Configs["new_menu"] = "true";
		var settings = Settings("{\"editorSettings\":{\"apiKey\":\"key\",\"serverUrl\":\"" + receiver.Url + "\"},\"forceEditorSettingsForDevelopers\":true}");
		var client = new AnalyticsClient(settings.ActiveSettings);

		Assert.True(client.SendEvent("click", "{\"button\":\"play\"}").IsSuccess);
		Assert.True(client.SendEvent("close", null).IsSuccess);
		Assert.Empty(receiver.Events);
		Assert.True(client.Flush().IsSuccess);

		Assert.Equal(new[] { "click", "close" }, receiver.Events.Select(e => e.GetProperty("event_type").GetString()));
		Assert.Equal("play", receiver.Events[0].GetProperty("event_properties").GetProperty("button").GetString());
		Assert.True(client.IsFeatureEnabled("new_menu"));
		Assert.False(client.IsFeatureEnabled("old_menu"));
	}

	[Fact]
	public void AnUploadThatFailsKeepsItsEventsForTheNextFlush()
	{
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
	public void SettingsAnswerTheEditorSettingsWhenForcedAndLeaveOutDisabledKeys()
	{
		var settings = Settings("{\"editorSettings\":{\"apiKey\":\"key\",\"disabledKeys\":[\"os_name\"]}}");
		Assert.Null(settings.ActiveSettings);
		JsonUtility.FromJsonOverwrite("{\"forceEditorSettingsForDevelopers\":true}", settings);
		Assert.Equal("key", settings.ActiveSettings.apiKey);

		new AnalyticsClient(settings.ActiveSettings);
		var device = AmplitudeConstants.DeviceInfoFactory();
		var properties = AmplitudeAnalyticsIdentifyMessage.CreateIdentify("u", "1.0").WithDeviceInfo(device).CreateMessage().BuildProperties();

		Assert.False(AmplitudeConstants.IsEnabled(AmplitudeConstants.OsName));
		Assert.NotNull(device.osName);
		Assert.False(properties.ContainsKey(AmplitudeConstants.OsName));
		Assert.Equal(device.osVersion, properties[AmplitudeConstants.OsVersion]);
		new AnalyticsClient(new AmplitudeAnalyticsClient.Settings());
	}
}
