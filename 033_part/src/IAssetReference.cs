using System;

// Token: 0x02000057 RID: 87
[PPDINNBPCDB]
public interface IAssetReference
{
	// Token: 0x170000D2 RID: 210
	// (get) Token: 0x060002D6 RID: 726
	Guid AssetGuid { get; }

	// Token: 0x060002D7 RID: 727
	void Relink(Guid oldGuid, Guid newGuid, string name);
}
