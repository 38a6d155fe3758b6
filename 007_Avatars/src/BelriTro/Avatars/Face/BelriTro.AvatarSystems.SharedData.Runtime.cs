namespace BelriTro.Avatars.Face
{
	/// <summary>
	/// Abstract, so each concrete feature asset has to report its own FaceFeatureType.
	/// </summary>
	public abstract class FaceFeatureBase : UnityEngine.ScriptableObject
	{
		// Fields
		private const bool HIGH_QUALTIY_COMPRESS = true; // 0x1
		[UnityEngine.SerializeField]
        private string GuidString; // 0x18
		[UnityEngine.SerializeField]
        private UnityEngine.Sprite[] Sprites; // 0x20
		[UnityEngine.SerializeField]
        private UnityEngine.Sprite menuButtonSprite; // 0x28
		/// <summary>
		/// Settable from code, unlike the serialized fields above, which the Unity inspector fills
		/// in.
		/// </summary>
		public UnityEngine.Vector2 DefaultScale; // 0x30
		public UnityEngine.Vector2 MaxJitterScale; // 0x38
		
		// Properties
		public abstract FaceFeatureType FaceFeatureType { get; }
		/// <summary>
		/// Only a private setter exists here, so any value other than the default zero vector has
		/// to be assigned from inside this class.
		/// </summary>
		public UnityEngine.Vector2 JitteredScale { get; private set; }

		/// <summary>
		/// The asset's name, which a style set finds the feature by.
		/// </summary>
		public string Name => name;
	}
}

public class ByteArrayUtil
{
}

public enum FacialHairPattern
{
	HairPattern = 0,
	BeardPattern = 1
}

public interface ITextureSource
{
	void Refresh();
	/// <summary>
	/// The state argument is optional, so callers may leave it out and get the parameter type's
	/// default.
	/// </summary>
	GenericPromise<UnityEngine.Texture2D> RequestTexture(TextureRequest request, [System.Runtime.InteropServices.Optional] StateContainer state);
}

public enum HandGesture
{
	/// <summary>
	/// A default HandPoseState has None in both gesture fields.
	/// </summary>
	None = 0,
	Highfive = 1,
	Fistbump = 2,
	Handshake = 3,
	Point = 4,
	ThumbsUp = 5,
	ThumbsDown = 6,
	ClosedFist = 7,
	OpenHand = 8
}

public class AvatarSelectionElement : UnityEngine.ScriptableObject
{
	// Fields
	public string Guid; // 0x18
}

public struct HandPoseState
{
	// Fields
	public float Strength; // 0x0
	public bool IsGripped; // 0x4
	public AvatarLodLevel ReferencePose; // 0x8
	public UnityEngine.Vector3 TargetPosition; // 0xC
	public UnityEngine.Vector3 TargetEuler; // 0x18
	/// <summary>
	/// Nullable, so a missing override is told apart from a zero vector by HasValue.
	/// </summary>
	public System.Nullable<UnityEngine.Vector3> OverridePosition; // 0x24
	public System.Nullable<UnityEngine.Vector3> OverrideEuler; // 0x34
	/// <summary>
	/// Separate from IsRightHand, so the two flags are not forced to disagree.
	/// </summary>
	public bool IsLeftHand; // 0x44
	public bool IsRightHand; // 0x45
	public bool IsHolding; // 0x46
	public bool IsPointing; // 0x47
	public bool IsTouching; // 0x48
	public System.Nullable<UnityEngine.Vector3> PivotOffset; // 0x4C
	public bool IsLocked; // 0x5C
	public System.Nullable<UnityEngine.Vector3> LookTarget; // 0x60
	public bool IsVisible; // 0x70
	public System.Nullable<UnityEngine.Vector3> HeadOffset; // 0x74
	public System.Nullable<UnityEngine.Vector3> ElbowTarget; // 0x84
	public bool IsDirty; // 0x94
	public bool UseSmoothing; // 0x95
	public bool IsAnimating; // 0x96
	public bool IsRecording; // 0x97
	public bool ShowGizmo; // 0x98
	public bool IsMirrored; // 0x99
	public bool IsEnabled; // 0x9A
	public bool AllowIk; // 0x9B
	public bool HasCollider; // 0x9C
	public bool IsSnapped; // 0x9D
	public System.Nullable<UnityEngine.Vector3> SnapPosition; // 0xA0
	/// <summary>
	/// Gestures are kept per hand, so each side can hold a different value, including None.
	/// </summary>
	public HandGesture LeftGesture; // 0xB0
	public HandGesture RightGesture; // 0xB4
	public float BlendWeight; // 0xB8
	public float Speed; // 0xBC
}

public struct AvatarRigReferences
{
	// Fields
	public string RigName; // 0x0
	/// <summary>
	/// IsRigReady and IsSetUp are stored apart, so either can be true without the other.
	/// </summary>
	public bool IsRigReady; // 0x8
	public bool IsSetUp; // 0x9
	public float Height; // 0xC
	public float Radius; // 0x10
	public bool UseRagdoll; // 0x14
	public BelriTro.RigidbodyEx HeadBody; // 0x18
	public BelriTro.RigidbodyEx TorsoBody; // 0x20
	public BelriTro.RigidbodyEx LeftHandBody; // 0x28
	public BelriTro.RigidbodyEx RightHandBody; // 0x30
	public UnityEngine.Transform HeadTransform; // 0x38
	public UnityEngine.Transform RootTransform; // 0x40
	public UnityEngine.Transform CameraTransform; // 0x48
	public BelriTro.Avatars.PlayerAvatarFullBodyColliders Colliders; // 0x50
}

public struct FaceColorSettings
{
	// Fields
	public BelriTro.Avatars.Face.FaceFeatureBase Material; // 0x0
	public int PrimaryIndex; // 0x8
	public int SecondaryIndex; // 0xC
	public UnityEngine.Color BaseColor; // 0x10
	public UnityEngine.Color HighlightColor; // 0x20
	public int TintIndex; // 0x30
	public int PatternIndex; // 0x34
	public UnityEngine.Color ShadowColor; // 0x38
	public UnityEngine.Color RimColor; // 0x48
	public int LayerIndex; // 0x58
	public float Opacity; // 0x5C
}

public enum BodyPart
{
	/// <summary>
	/// The only negative member, so code that uses a BodyPart as an array index has to rule out
	/// None first.
	/// </summary>
	None = -1,
	Head = 0,
	Torso = 1,
	LeftHand = 2,
	RightHand = 3,
	Mouth = 4,
	Legs = 5,
	LeftFoot = 6,
	RightFoot = 7,
	FullBody = 8,
	Nose = 9
}

public enum ColorCategory
{
	/// <summary>
	/// A default ColorCategory is None, so an unset field names no category.
	/// </summary>
	None = 0,
	TeamItem = 1,
	SkinColor = 2,
	HairColor = 3,
	BeardColor = 4,
	UGCShirtColor = 5
}

public enum AvatarColorSlot
{
	/// <summary>
	/// Starts at zero with no None member, unlike ColorCategory, so a default AvatarColorSlot
	/// already means SkinColor.
	/// </summary>
	SkinColor = 0,
	PrimaryHairColor = 1,
	SecondaryHairColor = 2,
	PrimaryBeardColor = 3,
	SecondaryBeardColor = 4,
	UGCShirtColor = 5,
	TeamColor = 6,
	TeamEmissiveColor = 7
}

public class AvatarFlags
{
	// Fields
	public bool IsCustomized; // 0x10
	public bool HasHat; // 0x11
	public bool HasGlasses; // 0x12
	public bool HasBeard; // 0x13
	public bool HasTattoo; // 0x14
	public bool IsFemale; // 0x15
	public bool IsPremium; // 0x16
	/// <summary>
	/// A reference type, so it starts as null unless something assigns a list.
	/// </summary>
	public System.Collections.Generic.IList<AvatarOutfitData> Items; // 0x18
}

public enum ObscuredMode
{
	/// <summary>
	/// A default ObscuredMode is NeverObscured, so an unset field is never obscured.
	/// </summary>
	NeverObscured = 0,
	AlwaysObscured = 1,
	PrivateObscured = 2
}

public struct HandAnchors
{
	// Fields
	public UnityEngine.Transform WristAnchor; // 0x0
	public UnityEngine.Transform ThumbAnchor; // 0x8
	public UnityEngine.Transform IndexAnchor; // 0x10
	public UnityEngine.Transform MiddleAnchor; // 0x18
	public UnityEngine.Transform PinkyAnchor; // 0x20
}

public struct FaceJitterSettings
{
	// Fields
	public BelriTro.Avatars.Face.FaceFeatureBase Texture; // 0x0
	public UnityEngine.Vector2 MinJitter; // 0x8
	public float JitterSpeed; // 0x10
	public UnityEngine.Vector2 MaxOffset; // 0x14
	public float Smoothness; // 0x1C
	public UnityEngine.Vector2 BasePivot; // 0x20
	public float Frequency; // 0x28
	public float Damping; // 0x2C
	public UnityEngine.Vector2 ClampMin; // 0x30
	public UnityEngine.Vector2 ClampMax; // 0x38
	public bool UseRandomSeed; // 0x40
}
