using System;

// Token: 0x0200009C RID: 156
public interface IComponentSerializer
{
	// Token: 0x17000135 RID: 309
	// (get) Token: 0x06000447 RID: 1095
	Type ComponentType { get; }

	// Token: 0x06000448 RID: 1096
	void Serialize(ref SerializationWriter writer, ReadOnlySpan<byte> source);

	// Token: 0x06000449 RID: 1097
	void Deserialize(ref SerializationReader reader, Span<byte> destination);
}
