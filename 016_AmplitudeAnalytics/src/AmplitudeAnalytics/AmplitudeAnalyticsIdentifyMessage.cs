using System;
using System.Collections.Generic;

namespace AmplitudeAnalytics
{
	/// <summary>
	/// Base message for user identify; events extend it with their own fields.
	/// </summary>
	[Serializable]
	public class AmplitudeAnalyticsIdentifyMessage
	{
		/// <summary>
		/// Optional parts; null means the builder was not given that data.
		/// </summary>
		internal DeviceInfo deviceInfo;

		internal RevenueData revenueData;

		private readonly string buildVersion;

		private readonly string language;

		internal Dictionary<string, object> userProperties;

		protected string UserId { get; private set; }

		public static IdentifyEventBuilder CreateIdentify(string userId, string buildVersion)
		{
			return null;
		}

		/// <summary>
		/// Returns null here, so callers must not assume a property map.
		/// </summary>
		public Dictionary<string, object> BuildProperties()
		{
			return null;
		}

		/// <summary>
		/// Override point where subclasses reshape the assembled map; the event type overrides it.
		/// </summary>
		protected virtual Dictionary<string, object> TransformProperties(Dictionary<string, object> properties)
		{
			return null;
		}

		/// <summary>
		/// Takes source and target maps and a key, leaving how it merges to the body.
		/// </summary>
		protected void MergeProperties(string key, Dictionary<string, object> source, Dictionary<string, object> target)
		{
		}

		protected void SetUserProperty(string key, string value, Dictionary<string, object> properties)
		{
		}

		/// <summary>
		/// Validate and Build are virtual so the event type can add its own checks and assembly.
		/// </summary>
		public virtual void Validate()
		{
		}

		public virtual void Build()
		{
		}

		/// <summary>
		/// Fields map to the platform, os and device key names in AmplitudeConstants.
		/// </summary>
		[Serializable]
		public class DeviceInfo
		{
			public string platform;

			public string osName;

			public string osVersion;

			public string deviceBrand;

			public string deviceManufacturer;

			public string deviceModel;

			public string deviceType;

			public string carrier;

			public void AddToProperties(Dictionary<string, object> properties)
			{
			}
		}

		/// <summary>
		/// Fields match the price, quantity, revenue, productId and revenueType key names.
		/// </summary>
		[Serializable]
		public class RevenueData
		{
			public float price;

			public int quantity;

			public float revenue;

			public string productId;

			public string revenueType;

			public void AddRevenueProperties(Dictionary<string, object> properties)
			{
			}
		}
	}
}
