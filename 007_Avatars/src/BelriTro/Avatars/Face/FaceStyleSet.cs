using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Pool;

namespace BelriTro.Avatars.Face
{
	// Token: 0x02000034 RID: 52
	public sealed class FaceStyleSet : ScriptableObject
	{
		// Token: 0x04000171 RID: 369
		public SymmetricalFaceFeature[] EyeBrows;

		// Token: 0x04000172 RID: 370
		public EyesFaceFeature[] Eyes;

		// Token: 0x04000173 RID: 371
		public FaceFeature[] Mouths;

		// Token: 0x04000174 RID: 372
		private Dictionary<string, SymmetricalFaceFeature> eyeBrowFeatureDictionary;

		// Token: 0x04000175 RID: 373
		private Dictionary<string, EyesFaceFeature> eyeFeatureDictionary;

		// Token: 0x04000176 RID: 374
		private Dictionary<string, FaceFeature> mouthFeatureDictionary;

		// Token: 0x04000177 RID: 375
		private Dictionary<string, int> featureToIndexMap = new Dictionary<string, int>();

		// Token: 0x17000073 RID: 115
		// (get) Token: 0x060000EC RID: 236
		private bool dictionariesInitialized
		{
			// The lookups count as ready only when all three dictionaries exist, so one null
			// dictionary causes all of them to be rebuilt on the next call.
			get
			{
				if (eyeBrowFeatureDictionary != null && eyeFeatureDictionary != null)
				{
					return mouthFeatureDictionary != null;
				}
				return false;
			}
		}

		// Token: 0x060000ED RID: 237
		public FaceFeatureBase GetFeatureSelection(int featureType, int featureIndex, int variantIndex)
		{
			// featureType 0, 1 and 2 select Eyes, EyeBrows and Mouths; any other value returns
			// null. featureIndex is not range checked, and variantIndex is ignored.
			switch (featureType)
			{
			case 0:
				return Eyes[featureIndex];
			case 1:
				return EyeBrows[featureIndex];
			case 2:
				return Mouths[featureIndex];
			default:
				return null;
			}
		}

		// Token: 0x060000EE RID: 238
		public FaceFeatureBase GetFeature(FaceFeatureType featureType, string featureName)
		{
			// The dictionaries are built lazily on first use. A name that is not present throws
			// KeyNotFoundException from the indexer.
			if (!dictionariesInitialized)
			{
				InitializeDictionaries();
			}
			return featureType switch
			{
				FaceFeatureType.Eyes => eyeFeatureDictionary[featureName], 
				FaceFeatureType.EyeBrows => eyeBrowFeatureDictionary[featureName], 
				FaceFeatureType.Mouth => mouthFeatureDictionary[featureName], 
				_ => null, 
			};
		}

		// Token: 0x060000EF RID: 239
		public int GetFeatureIndex(string featureName)
		{
			// The result is the feature's position within its own array, so names from different
			// arrays can share an index. A name that is not found returns int.MinValue.
			if (!dictionariesInitialized)
			{
				InitializeDictionaries();
			}
			int value = int.MinValue;
			if (!featureToIndexMap.TryGetValue(featureName, out value))
			{
				return int.MinValue;
			}
			return value;
		}

		// Token: 0x060000F0 RID: 240
		private void InitializeDictionaries()
		{
			// Each dictionary, and featureToIndexMap, is rebuilt from scratch.
			featureToIndexMap.Clear();
			eyeFeatureDictionary = new Dictionary<string, EyesFaceFeature>();
			PopulateDictionary(eyeFeatureDictionary, Eyes);
			eyeBrowFeatureDictionary = new Dictionary<string, SymmetricalFaceFeature>();
			PopulateDictionary(eyeBrowFeatureDictionary, EyeBrows);
			mouthFeatureDictionary = new Dictionary<string, FaceFeature>();
			PopulateDictionary(mouthFeatureDictionary, Mouths);
		}

		// Token: 0x060000F1 RID: 241
		private void PopulateDictionary<T>(Dictionary<string, T> dictionary, T[] features) where T : FaceFeatureBase
		{
			dictionary.Clear();
			for (int i = 0; i < features.Length; i++)
			{
				T val = features[i];
				// A null entry or an empty name stops the whole build with an exception; nothing
				// is skipped.
				if (val == null || string.IsNullOrEmpty(val.Name))
				{
					throw new ArgumentNullException("InArray contains an element that is null.");
				}
				// Names must be unique within one array. featureToIndexMap is shared by all three
				// arrays, so the same name in two arrays throws from its Add.
				if (dictionary.ContainsKey(val.Name))
				{
					throw new ArgumentException("InArray contains an element ('" + val.Name + "') with a duplicate name.");
				}
				dictionary.Add(val.Name, val);
				featureToIndexMap.Add(val.Name, i);
			}
		}

		// Token: 0x060000F2 RID: 242
		public string GetFeatureKey(FaceFeatureType featureType)
		{
			return featureType.ToString();
		}

		// Token: 0x060000F3 RID: 243
		/// <summary>
		/// The type's name in words, e.g. "Eye Brows".
		/// </summary>
		public string GetFeatureLabel(FaceFeatureType featureType)
		{
			return System.Text.RegularExpressions.Regex.Replace(featureType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
