// Token: 0x02000002 RID: 2
public readonly struct ItemCollection
{
}
