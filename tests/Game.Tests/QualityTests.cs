/*
 * Tests components that follow QualityProvider.Current: an object active only when alpha clipping
 * is supported, terrain settings chosen by terrain quality level, and imposter alpha applied on
 * material copies. Settings are changed on the provider and pushed with ApplyQuality or
 * RequestOverride, and serialized fields are filled with JsonUtility, on an inactive GameObject
 * where the component reacts on activation.
 */
using System.Text;
using BelriTro.Core.Quality;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using Xunit;
using static TestSupport;

public class QualityTests
{
	[Fact]
	public void AlphaClippedObjectFollowsTheQualityProvider()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		QualityProvider provider = QualityProvider.Current;
		provider.SupportsAlphaClipping = false;
		var cutout = new GameObject("Cutout");

		cutout.AddComponent<SetActiveBasedOnAlphaClippingSupport>();
		// Adding the component applies the current support at once, so the object is inactive
		// before any ApplyQuality.
		Assert.False(cutout.activeSelf);
		provider.SupportsAlphaClipping = true;
		provider.ApplyQuality();
		Assert.True(cutout.activeSelf);
		provider.SupportsAlphaClipping = false;
		// RequestOverride applies quality as well: with support cleared the object turns off, and
		// the current level becomes Fastest.
		provider.RequestOverride(new OverrideRequest { Level = QualityLevel.Fastest });
		Assert.False(cutout.activeSelf);
		Assert.Equal(QualityLevel.Fastest, provider.CurrentQuality);
	}

	[Fact]
	public void TerrainTakesTheLevelsOverridesAndRestoresItsDefaults()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var tree = new GameObject("Tree");
		var lowTree = new GameObject("LowTree");
		var data = new TerrainData { treePrototypes = new[] { new TreePrototype { prefab = tree } } };
		var go = new GameObject("Terrain");
		go.SetActive(false);
		var settings = go.AddComponent<TerrainQualitySettings>();
		Terrain terrain = go.GetComponent<Terrain>();
		terrain.terrainData = data;
		JsonUtility.FromJsonOverwrite("{\"DefaultPixelError\":5,\"DefaultDetailDistance\":80,\"DefaultDetailDensity\":1,"
			+ "\"QualitySettingOverrides\":[{\"TerrainQualitySetting\":\"Low\",\"PixelError\":20,\"DetailDistance\":30,\"DetailDensity\":0.25,"
			+ "\"TreePrefabOverrides\":[{\"DefaultTree\":" + Ref(tree) + ",\"OverrideTree\":" + Ref(lowTree) + "}]}]}", settings);
		// The level is set before activation, so activating applies the Low override values and
		// swaps the tree prefab.
		QualityProvider.Current.TerrainQuality = TerrainQualityLevel.Low;

		go.SetActive(true);
		Assert.Equal(20f, terrain.heightmapPixelError);
		Assert.Equal(30f, terrain.detailObjectDistance);
		Assert.Equal(0.25f, terrain.detailObjectDensity);
		Assert.Same(lowTree, terrain.terrainData.treePrototypes[0].prefab);
		// The swapped tree shows on terrain.terrainData while the original data object keeps the
		// default tree, so the override is applied to a separate TerrainData.
		Assert.Same(tree, data.treePrototypes[0].prefab);
		QualityProvider.Current.TerrainQuality = TerrainQualityLevel.High;
		QualityProvider.Current.ApplyQuality();
		Assert.Equal(5f, terrain.heightmapPixelError);
		Assert.Equal(80f, terrain.detailObjectDistance);
		Assert.Equal(1f, terrain.detailObjectDensity);
		// Returning to High restores the defaults 5, 80 and 1 and puts the original TerrainData
		// back on the terrain.
		Assert.Same(data, terrain.terrainData);
	}

	[Fact]
	public void ImposterAlphaGoesOnMaterialCopiesThatCleanUpDestroys()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var material = new Material();
		material.SetColor("_BaseColor", new Color(1f, 0f, 0f, 1f));
		var go = new GameObject("Statue");
		var renderer = go.AddComponent<MeshRenderer>();
		renderer.sharedMaterial = material;
		var alpha = go.AddComponent<ImposterBehaviorMaterialAlpha>();
		JsonUtility.FromJsonOverwrite("{\"imposterRenderers\":[" + Ref(renderer) + "],\"imposterAlpha\":0.25}", alpha);

		alpha.PrepareImposter(new ImposterContext());
		// PrepareImposter replaces the shared material with a copy whose _BaseColor alpha is 0.25,
		// leaving the original's alpha at 1.
		Material copy = renderer.sharedMaterial;
		Assert.NotSame(material, copy);
		Assert.Equal(new Color(1f, 0f, 0f, 0.25f), copy.GetColor("_BaseColor"));
		Assert.Equal(1f, material.GetColor("_BaseColor").a);
		// CleanUp destroys the copies, and after the tick the copy compares equal to null through
		// Unity's equality on destroyed objects.
		ImposterBehaviorMaterialAlpha.CleanUp();
		EngineHost.Tick();
		Assert.True(copy == null);
		// HMAC-SHA256 of the classic test message under "key".
		Assert.Equal("f7bc83f430538424b13298e6aa6fb143ef4d59a14946175997479dbc2d1a3cd8",
			KeyPairFormatter.FormatKeyPair(Encoding.ASCII.GetBytes("key"), Encoding.ASCII.GetBytes("The quick brown fox jumps over the lazy dog")));
	}
}
