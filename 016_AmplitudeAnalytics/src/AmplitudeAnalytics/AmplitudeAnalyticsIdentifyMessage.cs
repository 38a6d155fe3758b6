/*
 * Holds the user-level data of a message and flattens it into a dictionary keyed by
 * AmplitudeConstants. BuildProperties writes the user id, version, language, device and revenue
 * fields and merges user properties into a nested map. It then passes the result to the virtual
 * TransformProperties for subclasses to extend. Build only runs Validate here, and subclasses
 * override both. Nested DeviceInfo and RevenueData use the same AddValue filter, so null or empty
 * strings and disabled keys are left out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AmplitudeAnalytics
{
	[Serializable]
	public class AmplitudeAnalyticsIdentifyMessage
	{
		internal DeviceInfo deviceInfo;

		internal RevenueData revenueData;

		private readonly string buildVersion;

		private readonly string language;

		internal Dictionary<string, object> userProperties;

		protected string UserId { get; private set; }

		protected AmplitudeAnalyticsIdentifyMessage(string userId, string buildVersion)
		{
			UserId = userId;
			this.buildVersion = buildVersion;
			// The culture is read once, at construction, not when properties are built.
			language = CultureInfo.CurrentCulture.Name;
		}

		public static IdentifyEventBuilder CreateIdentify(string userId, string buildVersion)
		{
			return new IdentifyEventBuilder { Message = new AmplitudeAnalyticsIdentifyMessage(userId, buildVersion) };
		}

		/// <summary>
		/// The message as sent, keyed by AmplitudeConstants; keys the settings disable are left out.
		/// </summary>
		public Dictionary<string, object> BuildProperties()
		{
			Dictionary<string, object> properties = new Dictionary<string, object>();
			// Set directly, so user_id is present even when null, whatever the disabled keys say.
			properties[AmplitudeConstants.UserId] = UserId;
			AddValue(properties, AmplitudeConstants.AppVersion, buildVersion);
			AddValue(properties, AmplitudeConstants.Language, language);
			deviceInfo?.AddToProperties(properties);
			revenueData?.AddRevenueProperties(properties);
			// Runs after the flat fields, so later SetUserProperty calls in subclasses add to this
			// same nested map.
			MergeProperties(AmplitudeConstants.UserProperties, userProperties, properties);
			return TransformProperties(properties);
		}

		private static void AddValue(Dictionary<string, object> properties, string key, object value)
		{
			// Only null and the empty string are skipped; boxed numbers always pass, so a price of
			// 0 is still sent unless its key is disabled.
			if (value != null && !"".Equals(value) && AmplitudeConstants.IsEnabled(key))
			{
				properties[key] = value;
			}
		}

		protected virtual Dictionary<string, object> TransformProperties(Dictionary<string, object> properties)
		{
			return properties;
		}

		/// <summary>
		/// Copies the entries of source into the map that target holds under key (made when missing).
		/// </summary>
		protected void MergeProperties(string key, Dictionary<string, object> source, Dictionary<string, object> target)
		{
			if (source == null || source.Count == 0)
			{
				return;
			}
			// A value under key that is not a string-to-object dictionary is replaced by a new
			// one.
			if (!(target.TryGetValue(key, out object existing) && existing is Dictionary<string, object> merged))
			{
				merged = new Dictionary<string, object>();
				target[key] = merged;
			}
			foreach (KeyValuePair<string, object> pair in source)
			{
				// Source wins on equal keys; for example, merging {a:2} into {a:1,b:3} gives
				// {a:2,b:3}.
				merged[pair.Key] = pair.Value;
			}
		}

		protected void SetUserProperty(string key, string value, Dictionary<string, object> properties)
		{
			// Unlike AddValue, an empty string is kept here; only null is dropped.
			if (value != null && AmplitudeConstants.IsEnabled(key))
			{
				MergeProperties(AmplitudeConstants.UserProperties, new Dictionary<string, object> { { key, value } }, properties);
			}
		}

		public virtual void Validate()
		{
			// A null map counts as no properties.
			if (userProperties != null && userProperties.Count > AmplitudeConstants.MaxPropertyCount)
			{
				throw new InvalidOperationException("More than " + AmplitudeConstants.MaxPropertyCount + " user properties.");
			}
		}

		public virtual void Build()
		{
			Validate();
		}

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
				AddValue(properties, AmplitudeConstants.Platform, platform);
				AddValue(properties, AmplitudeConstants.OsName, osName);
				AddValue(properties, AmplitudeConstants.OsVersion, osVersion);
				AddValue(properties, AmplitudeConstants.DeviceBrand, deviceBrand);
				AddValue(properties, AmplitudeConstants.DeviceManufacturer, deviceManufacturer);
				AddValue(properties, AmplitudeConstants.DeviceModel, deviceModel);
				AddValue(properties, AmplitudeConstants.DeviceType, deviceType);
			}
		}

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
				AddValue(properties, AmplitudeConstants.Price, price);
				AddValue(properties, AmplitudeConstants.Quantity, quantity);
				AddValue(properties, AmplitudeConstants.Revenue, revenue);
				AddValue(properties, AmplitudeConstants.ProductId, productId);
				AddValue(properties, AmplitudeConstants.RevenueType, revenueType);
			}
		}
	}
}
