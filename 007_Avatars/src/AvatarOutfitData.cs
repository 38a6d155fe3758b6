/*
 * Carries the settings of one avatar outfit item as public fields with no logic of their own.
 * These are nullable colors, offset, scale, asset id and feature override, anchor and hemisphere
 * placement data, and Addressables references for thumbnail, prefab and previews. Two lists of
 * hair pattern overrides are exposed through properties, and Label is the only derived value, read
 * from the primary list.
 */
using System;
using System.Collections.Generic;
using BelriTro.Avatars;
using UnityEngine;
using UnityEngine.AddressableAssets;

public class AvatarOutfitData
{
	public string Name;

	public OutfitType Type;

	public BodyPart BodyShape;

	public bool IsVisible;

	public Color? PrimaryColor;

	public Vector3? Offset;

	public float? Scale;

	public Guid? AssetId;

	public FacialFeature? FeatureOverride;

	public Color? SecondaryColor;

	public bool IsDefault;

	public bool IsLocked;

	public AnchorParamsRestrictions AnchorRestrictions;

	public Vector2? AnchorUv;

	public Transform Root;

	public FitMeshHemisphere Hemisphere;

	public Vector2 Uv;

	private List<AvatarHairPatternOverride> hairPatterns;

	private Dictionary<string, Texture2D> hairPatternTextures;

	private List<AvatarHairPatternOverride> secondaryHairPatterns;

	private Dictionary<string, Texture2D> secondaryHairPatternTextures;

	public AssetReference ThumbnailReference;

	public AssetReference PrefabReference;

	public AssetReference[] PreviewReferences;

	public bool IsEquippable;

	public bool IsPremium;

	/// <summary>
	/// Getter and setter hand over the same list reference, so editing the returned list changes
	/// what Label reports.
	/// </summary>
	public List<AvatarHairPatternOverride> HairPatterns
	{
		get
		{
			return this.hairPatterns;
		}
		set
		{
			this.hairPatterns = value;
		}
	}

	/// <summary>
	/// Kept apart from HairPatterns, and Label never reads it.
	/// </summary>
	public List<AvatarHairPatternOverride> SecondaryHairPatterns
	{
		get
		{
			return this.secondaryHairPatterns;
		}
		set
		{
			this.secondaryHairPatterns = value;
		}
	}

	public string Label
	{
		get
		{
			// Label is null when there are no hair patterns. Otherwise it is the pattern GUID of
			// the first pattern only.
			if (this.hairPatterns == null || this.hairPatterns.Count <= 0)
			{
				return null;
			}
			return this.hairPatterns[0].PatternGuid;
		}
	}
}
