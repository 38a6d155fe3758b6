using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Mathematics;

// Token: 0x0200006B RID: 107
[PPDINNBPCDB]
public interface IEntityFactory
{
	// Token: 0x0600034B RID: 843
	IEnumerable<EntityHandle2> EnumerateChildren(EntityHandle2 entity);

	// Token: 0x0600034C RID: 844
	EntityHandle2 GetChild(EntityHandle2 entity, int index);

	// Token: 0x0600034D RID: 845
	int CountChildren(EntityHandle2 entity);

	// Token: 0x0600034E RID: 846
	PlacementData GetBuffer(EntityHandle2 entity);

	// Token: 0x0600034F RID: 847
	void SetBuffer(EntityHandle2 entity, PlacementData data);

	// Token: 0x06000350 RID: 848
	EntityHandle2 Instantiate(EntityHandle2 entity, [Optional] float3? position, [Optional] quaternion? rotation, [Optional] float3? scale);

	// Token: 0x06000351 RID: 849
	EntityHandle2 InstantiateAt(EntityHandle2 entity, int index, [Optional] float3? position, [Optional] quaternion? rotation, [Optional] float3? scale);

	// Token: 0x06000352 RID: 850
	void RemoveChild(EntityHandle2 entity, int index);

	// Token: 0x06000353 RID: 851
	void Destroy(EntityHandle2 entity);
}
