using Unity.Mathematics;

// Token: 0x02000016 RID: 22
[PPDINNBPCDB]
public interface ISphereCaster
{
	// Token: 0x06000087 RID: 135
	bool SphereCast(in float3 origin, in float3 direction, float radius, out PositionScale hit, out EntityHandle2 hitEntity);
}
