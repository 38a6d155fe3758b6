using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartRunsTheHooksTicksAndQuits()
	{
		int exitCode = Program.Main(new[] { "3" });

		Assert.Equal(0, exitCode);
		Assert.Equal(3, Time.frameCount);
		Assert.True(MainThreadUtility.IsEnabled);
		Assert.True(StartupHelper.IsQuitting);
		Assert.False(Application.isPlaying);
	}
}
