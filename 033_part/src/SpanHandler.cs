using System;

// Token: 0x0200009E RID: 158
public delegate void SpanHandler(MessageBlock block, ReadOnlySpan<byte> data);
