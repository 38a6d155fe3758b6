/*
 * Extends the identify message with event data: the factories wrap a new instance in an
 * EventBuilder, Build validates and stamps a missing time, and the base BuildProperties calls
 * TransformProperties here to add the event fields. The static StableId and SessionTrackingData
 * are shared by all events and read only when properties are built.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AmplitudeAnalytics
{
	[Serializable]
	public class AmplitudeAnalyticsEvent : AmplitudeAnalyticsIdentifyMessage
	{
		private readonly string uuid;

		private readonly string eventType;

		private long sequenceNumber;

		internal Dictionary<string, object> eventProperties;

		private string language;

		private long time;

		private long sessionId;

		public static string SessionTrackingData { set; get; }

		public static string StableId { set; get; }

		private AmplitudeAnalyticsEvent(string userId, string eventType, long time, long sessionId, string buildVersion, long sequenceNumber)
			: base(userId, buildVersion)
		{
			// A new GUID per instance serves as insert_id, so building the same instance again
			// keeps its id.
			uuid = Guid.NewGuid().ToString();
			this.eventType = eventType;
			this.time = time;
			this.sessionId = sessionId;
			this.sequenceNumber = sequenceNumber;
			eventProperties = new Dictionary<string, object>();
		}

		public static EventBuilder CreateEvent(string userId, [NotNull] string eventType, long time, long sessionId, string buildVersion)
		{
			// The sequence number starts at 0 until SetSequenceNumber changes it.
			return CreateEventWithSequence(userId, eventType, time, sessionId, buildVersion, 0L);
		}

		public static EventBuilder CreateEventWithSequence(string userId, [NotNull] string eventType, long time, long sessionId, string buildVersion, long sequenceNumber)
		{
			return new EventBuilder { Message = new AmplitudeAnalyticsEvent(userId, eventType, time, sessionId, buildVersion, sequenceNumber) };
		}

		public long EventTime => time;

		public void SetSequenceNumber(long sequenceNumber)
		{
			this.sequenceNumber = sequenceNumber;
		}

		/// <summary>
		/// An event made without a time takes the current one.
		/// </summary>
		public override void Build()
		{
			// base.Build calls the virtual Validate, so this class's checks run before the default
			// time below is applied.
			base.Build();
			if (time <= 0L)
			{
				// Zero or negative means unset; for example, time 0 becomes the current Unix time
				// in milliseconds.
				time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			}
		}

		public override void Validate()
		{
			base.Validate();
			if (eventType == null)
			{
				throw new InvalidOperationException("An event needs an event type.");
			}
			if (eventProperties.Count > AmplitudeConstants.MaxPropertyCount)
			{
				throw new InvalidOperationException("More than " + AmplitudeConstants.MaxPropertyCount + " event properties.");
			}
		}

		protected override Dictionary<string, object> TransformProperties(Dictionary<string, object> properties)
		{
			// These keys are written directly, without IsEnabled, so disabled keys do not remove
			// them.
			properties[AmplitudeConstants.EventType] = eventType;
			properties[AmplitudeConstants.InsertId] = uuid;
			properties[AmplitudeConstants.EventTime] = time;
			properties[AmplitudeConstants.SessionId] = sessionId;
			properties[AmplitudeConstants.AmplitudeSequenceNumber] = sequenceNumber;
			MergeProperties(AmplitudeConstants.EventProperties, eventProperties, properties);
			// Only non-null values are added, nested under user_properties beside any user
			// properties already merged there.
			SetUserProperty(AmplitudeConstants.StableId, StableId, properties);
			SetUserProperty(AmplitudeConstants.SessionTrackingData, SessionTrackingData, properties);
			return properties;
		}
	}
}
