/*
 * Enumerates surface materials numbered from Cardboard at 0, with Invalid at -1 and Default
 * aliasing Cardboard.
 */
using BelriTro.CodeGen.Attributes;

namespace BelriTro.Components
{
    [Guid("ba9dffb7-aa83-4127-a4f4-b16e6525b242")]
    public enum RenderableMaterial
    {
		Invalid = -1,

		Cardboard = 0,
		Neon,
		Brick,
		Carpet,
		Dirt,
		Grass,
		MetalReflective,
		Concrete,
		Linoleum,
		Plaster,
		WoodLogs,
		WoodBoards,
		WoodGrain,
		WoodFloor,
		Sand,
		GlossyPlastic,
		Cloth,
		RubberFloor,
		MetalFloorTread,
		PaintedBrick,
		Crashpad,
		PaintedWood,
		GripTape,
		GalvanizedMetal,
		ParticleBoard,
		CheckeredFloor,
		SparklyVinyl,
		Gravel,
		Rock,
		Placeholder29,
		Placeholder30,
		Placeholder31,
		/// <summary>
		/// COUNT is 32, the values Cardboard through Placeholder31; it excludes Invalid, so MIN to
		/// MAX spans -1 to 31.
		/// </summary>
		COUNT,
		MIN = Invalid,
		MAX = Placeholder31,

		Default = Cardboard
    }
}
