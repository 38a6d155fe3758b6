// Token: 0x02000067 RID: 103
[PPDINNBPCDB]
public interface IValueOperations
{
	// Token: 0x02000068 RID: 104
	public delegate void ThreeArgCallback(LocalIdBuffer first, LocalIdBuffer second, LocalIdBuffer third);
	
	// Token: 0x0600033C RID: 828
	EntityHandle2 Negate(EntityHandle2 value);

	// Token: 0x0600033D RID: 829
	EntityHandle2 Invert(EntityHandle2 value);

	// Token: 0x0600033E RID: 830
	bool TrySetValue(EntityHandle2 value, EntityHandle2 other, bool force);

	// Token: 0x0600033F RID: 831
	bool AreEqual(EntityHandle2 value, EntityHandle2 other);

	// Token: 0x06000340 RID: 832
	int GetSize(EntityHandle2 value);

	// Token: 0x06000341 RID: 833
	LocalIdBuffer Wrap(EntityHandle2 source);

	// Token: 0x06000342 RID: 834
	bool IsLess(EntityHandle2 value, EntityHandle2 left);

	// Token: 0x06000343 RID: 835
	bool IsGreater(EntityHandle2 value, EntityHandle2 right);

	// Token: 0x06000344 RID: 836
	EntityHandle2 Add(EntityHandle2 left, EntityHandle2 right);

	// Token: 0x06000345 RID: 837
	bool TryDivide(EntityHandle2 left, EntityHandle2 right, out EntityHandle2 result);
}
