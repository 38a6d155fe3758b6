// Token: 0x02000090 RID: 144
[PPDINNBPCDB]
public interface IHandleRegistry : NHAHMOBLMFE<IHandleRegistry>
{
	// Token: 0x0600042C RID: 1068
	Priority Resolve(ArchetypeKey key);

	// Token: 0x0600042D RID: 1069
	void Assign(Priority priority, IComponentSerializer serializer);

	// Token: 0x0600042E RID: 1070
	bool TryGetValue(Priority priority, out IComponentSerializer serializer);
}
