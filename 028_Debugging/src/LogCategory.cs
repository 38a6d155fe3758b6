/*
 * Named log categories used as bit positions. LogFilterParser and LogFormatter turn each value
 * from 0 up to COUNT - 1 into one bit of a PackedValue and back into its name, so a single channel
 * can hold several categories at once. The numbers are sequential indexes, not powers of two, so
 * sets of categories are built through PackedValue.Of and the | operator, as LogFilterParser does.
 * COUNT bounds the indexed range. None and All are negative markers that the filter parser maps to
 * the empty set and the full set.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200004D")]
[Flags]
public enum LogCategory {
	/// <summary>
	/// This is index 0. LogFormatter.FormatTag tags a channel with an empty handle using a channel
	/// made from this category by LogChannel.FromSource, so an empty channel is printed under this
	/// name rather than as None.
	/// </summary>
	[Token(Token = "0x400012A")]
	Default = 0,
	/// <summary>
	/// LogFormatter.ParseEntry returns a channel from this category for any text that lacks the
	/// |&gt; separator. LogWriter.FormatLine leaves messages on such a channel unformatted unless
	/// the FormatUnityEngineDebugLogCalls flag is set.
	/// </summary>
	[Token(Token = "0x400012B")]
	Unity = 1,
	[Token(Token = "0x400012C")]
	Error = 2,
	[Token(Token = "0x400012D")]
	Warning = 3,
	[Token(Token = "0x400012E")]
	Debug = 4,
	[Token(Token = "0x400012F")]
	PUNNetworkManager = 5,
	[Token(Token = "0x4000130")]
	PhotonRpcs = 6,
	[Token(Token = "0x4000131")]
	PhotonCustomProperties = 7,
	[Token(Token = "0x4000132")]
	PhotonOwnership = 8,
	[Token(Token = "0x4000133")]
	PhotonNetworkInstantiate = 9,
	[Token(Token = "0x4000134")]
	PhotonCreateAndDestroy = 10,
	[Token(Token = "0x4000135")]
	PhotonNetwork = 11,
	[Token(Token = "0x4000136")]
	SynchronizedFields = 12,
	[Token(Token = "0x4000137")]
	UJect = 13,
	[Token(Token = "0x4000138")]
	RoomLoad = 14,
	[Token(Token = "0x4000139")]
	RecNet = 15,
	[Token(Token = "0x400013A")]
	ObjectModel = 16,
	[Token(Token = "0x400013B")]
	Metrics = 17,
	[Token(Token = "0x400013C")]
	RRCompilationPipeline = 18,
	[Token(Token = "0x400013D")]
	CircuitsV2DebugLogNode = 19,
	[Token(Token = "0x400013E")]
	CircuitsV2Reduce = 20,
	[Token(Token = "0x400013F")]
	CircuitsV2BelriTroIntegration = 21,
	[Token(Token = "0x4000140")]
	CircuitsV2Lifecycle = 22,
	[Token(Token = "0x4000141")]
	CircuitsV2Visualization = 23,
	[Token(Token = "0x4000142")]
	CircuitsV2Heat = 24,
	[Token(Token = "0x4000143")]
	CircuitsV2Memory = 25,
	[Token(Token = "0x4000144")]
	CircuitsV2CloudData = 26,
	[Token(Token = "0x4000145")]
	CircuitsV2Environments = 27,
	[Token(Token = "0x4000146")]
	CircuitsV2EventBus = 28,
	[Token(Token = "0x4000147")]
	CircuitsV2Graph = 29,
	[Token(Token = "0x4000148")]
	CircuitsV2Root = 30,
	[Token(Token = "0x4000149")]
	CircuitsV2State = 31,
	[Token(Token = "0x400014A")]
	CircuitsV2Errors = 32,
	[Token(Token = "0x400014B")]
	RoomReset = 33,
	[Token(Token = "0x400014C")]
	UgcWatchdog = 34,
	[Token(Token = "0x400014D")]
	AvatarRendering = 35,
	[Token(Token = "0x400014E")]
	HashCheck = 36,
	[Token(Token = "0x400014F")]
	ConvexHullGeneration = 37,
	[Token(Token = "0x4000150")]
	SpawnableToolInstantiate = 38,
	[Token(Token = "0x4000151")]
	BufferedEventHelper = 39,
	[Token(Token = "0x4000152")]
	BufferedEventHelperSendRecv = 40,
	[Token(Token = "0x4000153")]
	PhotonClient = 41,
	[Token(Token = "0x4000154")]
	RoomManager = 42,
	[Token(Token = "0x4000155")]
	QuestManager = 43,
	[Token(Token = "0x4000156")]
	RoomOperation = 44,
	[Token(Token = "0x4000157")]
	BigDataTrackedObject = 45,
	[Token(Token = "0x4000158")]
	LoadingScreen = 46,
	[Token(Token = "0x4000159")]
	PersistenceView = 47,
	[Token(Token = "0x400015A")]
	MakerPen = 48,
	[Token(Token = "0x400015B")]
	Autosave = 49,
	[Token(Token = "0x400015C")]
	Connectables = 50,
	[Token(Token = "0x400015D")]
	PlayerLoopInjector = 51,
	[Token(Token = "0x400015E")]
	Tags = 52,
	[Token(Token = "0x400015F")]
	ToxMod = 53,
	[Token(Token = "0x4000160")]
	Roles = 54,
	[Token(Token = "0x4000161")]
	BootSequence = 55,
	[Token(Token = "0x4000162")]
	SplitTesting = 56,
	[Token(Token = "0x4000163")]
	LANTARO = 57,
	[Token(Token = "0x4000164")]
	Amplitude = 58,
	[Token(Token = "0x4000165")]
	ArtAssets = 59,
	[Token(Token = "0x4000166")]
	GiftBox = 60,
	[Token(Token = "0x4000167")]
	RoomPermissions = 61,
	[Token(Token = "0x4000168")]
	NewPlayerChallenges = 62,
	[Token(Token = "0x4000169")]
	Localization = 63,
	[Token(Token = "0x400016A")]
	UgcLoc = 64,
	[Token(Token = "0x400016B")]
	MCluster = 65,
	[Token(Token = "0x400016C")]
	DebugSceneLoader = 66,
	[Token(Token = "0x400016D")]
	Patching = 67,
	[Token(Token = "0x400016E")]
	LogGameObjectAddComponentPatch = 68,
	[Token(Token = "0x400016F")]
	LogTransformSetPositionPatch = 69,
	[Token(Token = "0x4000170")]
	LogTransformSetRotationPatch = 70,
	[Token(Token = "0x4000171")]
	LogTransformSetLocalPositionPatch = 71,
	[Token(Token = "0x4000172")]
	LogTransformSetLocalRotationPatch = 72,
	[Token(Token = "0x4000173")]
	LogTransformSetLocalScalePatch = 73,
	[Token(Token = "0x4000174")]
	LogTransformSetParentPatch = 74,
	[Token(Token = "0x4000175")]
	LogGameObjectDestroyPatch = 75,
	[Token(Token = "0x4000176")]
	LogTaskCancelPatch = 76,
	[Token(Token = "0x4000177")]
	LogCancellationTokenSourceDisposePatch = 77,
	[Token(Token = "0x4000178")]
	ImageCompression = 78,
	[Token(Token = "0x4000179")]
	AutomationTesting = 79,
	[Token(Token = "0x400017A")]
	RRAssetDatabase = 80,
	[Token(Token = "0x400017B")]
	Economy = 81,
	[Token(Token = "0x400017C")]
	EconomyRRO = 82,
	[Token(Token = "0x400017D")]
	EconomyUGC = 83,
	[Token(Token = "0x400017E")]
	EconomyPlayer = 84,
	[Token(Token = "0x400017F")]
	EconomyCommerce = 85,
	[Token(Token = "0x4000180")]
	TachyonClient = 86,
	[Token(Token = "0x4000181")]
	Platform = 87,
	[Token(Token = "0x4000182")]
	Tools = 88,
	[Token(Token = "0x4000183")]
	Experience = 89,
	[Token(Token = "0x4000184")]
	BelriTroStudio = 90,
	[Token(Token = "0x4000185")]
	Art = 91,
	[Token(Token = "0x4000186")]
	Avatar = 92,
	[Token(Token = "0x4000187")]
	MobileHome = 93,
	[Token(Token = "0x4000188")]
	TrustAndSafety = 94,
	[Token(Token = "0x4000189")]
	Maker = 95,
	[Token(Token = "0x400018A")]
	Logic = 96,
	[Token(Token = "0x400018B")]
	Data = 97,
	[Token(Token = "0x400018C")]
	Lifecycle = 98,
	[Token(Token = "0x400018D")]
	Foundation = 99,
	[Token(Token = "0x400018E")]
	Audio = 100,
	/// <summary>
	/// This is not a category but the number of indexed ones. LogFilterParser builds its name table
	/// from 0 to COUNT - 1, so a new category must be placed before this entry and COUNT raised to
	/// match. Otherwise its name is neither parsed nor printed.
	/// </summary>
	[Token(Token = "0x400018F")]
	COUNT = 101,
	/// <summary>
	/// ParseFilter skips this name, so it adds no bits. FormatFilter prints it for an empty value.
	/// Its negative number keeps it out of the 0..COUNT-1 name table.
	/// </summary>
	[Token(Token = "0x4000190")]
	None = -1,
	/// <summary>
	/// ParseFilter turns this name into PackedValue.All, replacing whatever was collected before
	/// it, although names that follow are still OR-ed in. FormatFilter prints it when a value
	/// equals PackedValue.All.
	/// </summary>
	[Token(Token = "0x4000191")]
	All = -2
}
