// Token: 0x02000070 RID: 112
public interface IRunnable
{
	// Token: 0x0600036B RID: 875
	void Run();
}
