// Token: 0x0200008F RID: 143
public enum EntityOperation
{
	// Token: 0x0400009A RID: 154
	End,
	// Token: 0x0400009B RID: 155
	Create,
	// Token: 0x0400009C RID: 156
	Destroy,
	// Token: 0x0400009D RID: 157
	SetProp,
	// Token: 0x0400009E RID: 158
	Event,
	// Token: 0x0400009F RID: 159
	COUNT
}
