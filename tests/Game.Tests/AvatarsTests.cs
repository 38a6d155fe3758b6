/*
 * Checks avatar helpers one at a time. The tests cover where the fit-mesh hemisphere puts a UV
 * point and how anchor restrictions clamp position, offsets and rotations. They also check how a
 * face style set finds features by name and index, that body colliders switch together, that the
 * texture loader serves the texture of the current quality level, and that mesh data is read from
 * a renderer. Tests that create GameObjects or ScriptableObjects boot the engine host first.
 */
using BelriTro.Avatars;
using BelriTro.Avatars.Face;
using BelriTro.Core.Quality;
using UnityEngine;
using Xunit;

public class AvatarsTests
{
	[Fact]
	public void UvOriginWithHalfRadiusPlacesOnPlusX()
	{
		var hemisphere = new FitMeshHemisphere();

		Vector3 position = hemisphere.UvToPosition(new Vector2(0f, 0f), false);

		// The Vector3 == used here passes when the points lie within 1e-5 of each other, so small
		// float error does not fail the check.
		Assert.True(position == new Vector3(0.5f, 0f, 0f), position.ToString());
	}

	[Fact]
	public void ClampParamsKeepsParamsInsideTheRestrictions()
	{
		var restrictions = new AnchorParamsRestrictions { AllowTranslation = true, AllowRotation = true, DefaultRotationY = 10f, RightRotationFreedomX = 30f };
		var wild = new AnchorParams(new Vector2(2f, -3f), new Vector3(5f, -5f, 0.25f), new Vector3(90f, 45f, -200f));

		// Expected: position (2, -3) becomes (1, -1); offsets x and y are held to 1 and -1 while z
		// 0.25 stays; rotation x 90 is cut to RightRotationFreedomX 30 and z -200 ends at -180.
		AnchorParams clamped = restrictions.ClampParams(wild);

		Assert.Equal((1f, -1f), (clamped.NormalizedPosition.x, clamped.NormalizedPosition.y));
		Assert.True(clamped.HemisphereOffsets == new Vector3(1f, -1f, 0.25f));
		// Rotations.All leaves Y fixed at its default.
		Assert.True(clamped.HemisphereRotations == new Vector3(30f, 10f, -180f));
	}

	[Fact]
	public void FaceStyleSetFindsAFeatureByNameAndIndex()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var eyes = ScriptableObject.CreateInstance<EyesFaceFeature>();
		eyes.name = "Round";
		var brows = ScriptableObject.CreateInstance<BrowsFaceFeature>();
		brows.name = "Round";
		var nose = ScriptableObject.CreateInstance<NoseFaceFeature>();
		nose.name = "Button";
		var set = ScriptableObject.CreateInstance<FaceStyleSet>();
		set.Eyes = new[] { eyes };
		set.EyeBrows = new SymmetricalFaceFeature[] { ScriptableObject.CreateInstance<BrowsFaceFeature>(), brows };
		set.EyeBrows[0].name = "Arched";
		set.Mouths = new FaceFeature[] { nose };

		// While the eyes also carry the name Round, asking for the Round brows throws
		// ArgumentException; renaming the eyes to Almond makes the same lookup succeed.
		Assert.Throws<System.ArgumentException>(() => set.GetFeature(FaceFeatureType.EyeBrows, "Round"));
		eyes.name = "Almond";
		Assert.Same(brows, set.GetFeature(FaceFeatureType.EyeBrows, "Round"));
		Assert.Same(eyes, set.GetFeature(FaceFeatureType.Eyes, "Almond"));
		// GetFeatureIndex gives the position within the feature's own list, so Arched, first among
		// the brows, is 0; GetFeatureSelection(1, 1, 0) is expected to give brows, the second
		// brow.
		Assert.Equal(0, set.GetFeatureIndex("Arched"));
		Assert.Same(brows, set.GetFeatureSelection(1, 1, 0));
		Assert.Equal("Eye Brows", set.GetFeatureLabel(FaceFeatureType.EyeBrows));
	}

	[Fact]
	public void CollidersSwitchOnAndOffTogether()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var avatar = new GameObject("Avatar");
		var arm = new GameObject("Arm");
		arm.transform.SetParent(avatar.transform);
		Collider torso = avatar.AddComponent<Collider>();
		Collider hand = arm.AddComponent<Collider>();
		var colliders = avatar.AddComponent<PlayerAvatarFullBodyColliders>();

		// The collider on the child arm follows the root's switch too, so the switch reaches
		// colliders on children.
		colliders.SetCollidersEnabled(false);
		Assert.False(torso.enabled || hand.enabled);
		colliders.SetCollidersEnabled(true);
		Assert.True(torso.enabled && hand.enabled);
	}

	[Fact]
	public void TextureLoaderReturnsTheTextureOfTheQualityLevel()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var low = new Texture2D(64, 64) { name = "Skin" };
		var high = new Texture2D(1024, 1024) { name = "Skin" };
		var source = new QualityConfigSource { Level = QualityLevel.Ultra };
		source.Levels[QualityLevel.Fastest] = new[] { low };
		source.Levels[QualityLevel.Ultra] = new[] { high };
		var quality = new QualityProvider { CurrentQuality = QualityLevel.Ultra };
		var loader = new QualityTextureLoader(source, quality);
		// The request holds the low texture; the loader is expected to answer the Ultra texture of
		// the same name twice over, and after Refresh at Fastest quality to answer the low one.
		var request = new TextureRequest { text = new LoadedTexture<Texture2D>(low, null) };

		Texture2D loaded = null;
		loader.RequestTexture(request).Done(t => loaded = t);
		Texture2D again = null;
		loader.RequestTexture(request).Done(t => again = t);

		Assert.Same(high, loaded);
		Assert.Same(high, again);
		quality.CurrentQuality = QualityLevel.Fastest;
		loader.Refresh();
		loader.RequestTexture(request).Done(t => loaded = t);
		Assert.Same(low, loaded);
	}

	[Fact]
	public void MeshDataIsBuiltFromAMeshRenderer()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("Hat");
		var mesh = new Mesh();
		go.AddComponent<MeshFilter>().sharedMesh = mesh;
		MeshRenderer renderer = go.AddComponent<MeshRenderer>();
		renderer.sharedMaterials = new[] { new Material() };
		renderer.enabled = false;

		// FromRenderer takes the shared mesh from the MeshFilter on the same object, the
		// materials, and the renderer's enabled state, which is false here.
		RendererMeshData data = RendererMeshData.FromRenderer(renderer);

		Assert.Same(mesh, data.SharedMesh);
		Assert.Equal(renderer.sharedMaterials, data.Materials);
		Assert.False(data.IsEnabled);
	}
}
