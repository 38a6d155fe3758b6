using System.Collections.Generic;

// Token: 0x02000037 RID: 55
public interface INode
{
	// Token: 0x17000087 RID: 135
	// (get) Token: 0x0600018E RID: 398
	string Label { get; }

	// Token: 0x17000088 RID: 136
	// (get) Token: 0x0600018F RID: 399
	INode Parent { get; }

	// Token: 0x17000089 RID: 137
	// (get) Token: 0x06000190 RID: 400
	IEnumerable<INode> Children { get; }
}
