using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AmplitudeAnalytics
{
	/// <summary>
	/// Adds event type, sequence, time and session on top of the identify message's user and device
	/// data.
	/// </summary>
	[Serializable]
	public class AmplitudeAnalyticsEvent : AmplitudeAnalyticsIdentifyMessage
	{
		private readonly string uuid;

		private readonly string eventType;

		private readonly long sequenceNumber;

		internal Dictionary<string, object> eventProperties;

		private string language;

		private long time;

		private long sessionId;

		/// <summary>
		/// Static, so one value is shared by every event in the process.
		/// </summary>
		public static string SessionTrackingData { set; get; }

		public static string StableId { set; get; }

		/// <summary>
		/// eventType must not be null; time and sessionId are millisecond longs like
		/// SessionTimeoutMillis.
		/// </summary>
		public static EventBuilder CreateEvent(string userId, [NotNull] string eventType, long time, long sessionId, string buildVersion)
		{
			return default(EventBuilder);
		}

		/// <summary>
		/// Same as CreateEvent but with an explicit sequenceNumber.
		/// </summary>
		public static EventBuilder CreateEventWithSequence(string userId, [NotNull] string eventType, long time, long sessionId, string buildVersion, long sequenceNumber)
		{
			return default(EventBuilder);
		}

		/// <summary>
		/// Always 0 here, whatever time the event was created with.
		/// </summary>
		public long EventTime => 0L;

		public void SetSequenceNumber(long sequenceNumber)
		{
		}

		public override void Build()
		{
		}

		public override void Validate()
		{
		}

		protected override Dictionary<string, object> TransformProperties(Dictionary<string, object> properties)
		{
			return null;
		}
	}
}
