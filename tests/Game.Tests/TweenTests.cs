/*
 * A FloatInterpolator going from 0 to 10 over 2 seconds writes 2.5 at 0.5, and a seek past 2 fails
 * and leaves the value unchanged.
 */
using Xunit;

public class TweenTests
{
	[Fact]
	public void FloatTweenInterpolatesFromItsStartToItsEnd()
	{
		float value = 0f;
		var tween = new FloatInterpolator { Getter = () => value, Setter = v => value = v, EndValue = 10f, Duration = 2f };

		Assert.True(tween.TrySeek(0.5f));
		Assert.Equal(2.5f, value);
		Assert.False(tween.TrySeek(3f));
		Assert.Equal(2.5f, value);
	}
}
