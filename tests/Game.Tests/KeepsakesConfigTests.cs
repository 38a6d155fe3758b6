/*
 * Checks that the keepsakes config, filled from JSON, finds a theme by id. An unknown id, or a
 * config whose options list no themes, gives false and a null theme.
 */
using BelriTro.Keepsakes;
using UnityEngine;
using Xunit;

public class KeepsakesConfigTests
{
	[Fact]
	public void TryGetThemeFindsAThemeByIdAndMissesAnUnknownOne()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var config = ScriptableObject.CreateInstance<KeepsakesConfig>();
		JsonUtility.FromJsonOverwrite("{\"options\":{\"themes\":[{\"id\":\"A\"},{\"id\":\"B\"}]}}", config);

		Assert.True(config.Value.TryGetTheme("B", out KeepsakeTheme found));
		Assert.Equal("B", found.Id);
		Assert.False(config.Value.TryGetTheme("C", out KeepsakeTheme missing));
		Assert.Null(missing);

		var empty = ScriptableObject.CreateInstance<KeepsakesConfig>();
		JsonUtility.FromJsonOverwrite("{\"options\":{}}", empty);
		Assert.False(empty.Value.TryGetTheme("A", out _));
	}
}
