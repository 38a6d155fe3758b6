/*
 * Stores an enum in a DataContext and reads it back as the enum, untyped, and as its underlying
 * int, 8 for PostInit; an unrelated struct reads as its default.
 */
using Xunit;

public class DataBindingTests
{
	[Fact]
	public void EnumStoredWithSetEnumComesBackThroughGetEnum()
	{
		var context = new DataContext("phase", typeof(InitPhase), new ValueSource());

		context.SetEnum(InitPhase.PostInit);

		Assert.Equal(InitPhase.PostInit, context.GetEnum<InitPhase>());
		Assert.Equal(InitPhase.PostInit, context.GetEnum());
		Assert.Equal(8, context.GetStruct<int>());
		Assert.Equal(default(UnityEngine.Quaternion), context.GetStruct<UnityEngine.Quaternion>());
	}
}
