using System;
using BelriTro.Components;
using Unity.Mathematics;
using Xunit;

public class ComponentDataTests
{
	[Fact]
	public void ComponentDefaultIsTheValueItsStructDeclares()
	{
		Assert.Equal(quaternion.identity, LocalPoseData.Default.value.localRotation);
		Assert.True(OMShapeContainerData.Default.value.canModifyWithCircuits);
		Assert.Equal(float3x3.identity.c1, Matrix3CopyData.Default.value.Matrix.c1);
	}

	[Fact]
	public void SetPolicyClearsOnlyItsBit()
	{
		ObjectPolicyEnumFlags flags = ObjectPolicyEnumFlags.All;
		flags.SetPolicy(PolicyTarget.CanDestroy, false);

		Assert.Equal(0x3FBF, (int)flags);
		Assert.False(flags.HasPolicy(PolicyTarget.CanDestroy));
		Assert.True(flags.HasPolicy(PolicyTarget.SupportsRespawn));
	}

	[Fact]
	public void GuidAndTubeDataRoundTripThroughTheBitstream()
	{
		var guid = SerializableGuid.FromGuid(Guid.NewGuid());
		var tube = new TubeRenderData { tubeHeightScale = 12.5f, tubeRingPoints = 5, flags = TubeRenderData.Flags.All };
		var buffer = new byte[32];
		var writer = new SerializationWriter(buffer);
		guid.WriteTo(ref writer);
		tube.WriteTo(ref writer);

		var reader = new SerializationReader(buffer);
		var guidRead = default(SerializableGuid);
		var tubeRead = default(TubeRenderData);
		guidRead.ReadFrom(ref reader);
		tubeRead.ReadFrom(ref reader);

		Assert.Equal(guid, guidRead);
		Assert.Equal(12.5f, tubeRead.tubeHeightScale);
		Assert.Equal(5, tubeRead.tubeRingPoints);
		Assert.True(tubeRead.IsRibbonMode && tubeRead.HasRoundedEnds && tubeRead.UseOldStyleCaps);
	}
}
