/*
 * Tests the studio helpers: named UnityEvent wrappers that invoke with a default or a typed
 * argument, a chunk stream that writes and reads back a header and body, and an accessor that
 * resolves a method on its target by reflection from serialized names.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BelriTro.Core.Studio;
using UnityEngine;
using Xunit;

public class StudioTests
{
	[Fact]
	public void AnIntEventFiresItsDefaultAndRefusesAFloat()
	{
		var intEvent = new NamedUnityIntEvent();
		// Sets the name, a default of 5 and an empty event so listeners can be added.
		JsonUtility.FromJsonOverwrite("{\"eventName\":\"Score\",\"defaultValue\":5,\"unityEvent\":{}}", intEvent);
		var heard = new List<int>();
		intEvent.Event.AddListener(heard.Add);

		intEvent.InvokeEvent();

		Assert.Equal(new[] { 5 }, heard);
		// A float is refused by the int event. It returns false and no listener runs.
		Assert.False(intEvent.TryInvokeEvent(1f));
		Assert.Equal(new[] { 5 }, heard);
	}

	[Fact]
	public void StringEventsPassTheNameFirstOnlyWithTwoArguments()
	{
		var one = new NamedUnityStringEvent();
		var two = new NamedUnityStringIntEvent();
		JsonUtility.FromJsonOverwrite("{\"eventName\":\"Say\",\"unityEvent\":{}}", one);
		JsonUtility.FromJsonOverwrite("{\"eventName\":\"Score\",\"unityEvent\":{}}", two);
		var heard = new List<string>();
		one.Event.AddListener(value => heard.Add(value));
		// The two-argument event receives the event name before the value, while the one-argument
		// event gets only the value.
		two.Event.AddListener((name, value) => heard.Add(name + "=" + value));

		Assert.True(one.TryInvokeEvent("hi"));
		Assert.True(two.TryInvokeEvent(3));

		Assert.Equal(new[] { "hi", "Score=3" }, heard);
	}

	[Fact]
	public void AChunkStreamReadsBackTheHeaderAndBodyItWrote()
	{
		// A 16-byte header and a 3-byte body.
		byte[] header = new byte[16];
		for (int i = 0; i < header.Length; i++)
		{
			header[i] = (byte)(i + 1);
		}
		byte[] body = { 7, 8, 9 };
		var stream = new MemoryStream();

		StudioChunkStream.WriteChunks(stream, new BinaryChunkFirst(header), new BinaryChunkSecond(body));
		// 16 + 3 = 19, so for these chunks the stream holds just the two payloads.
		Assert.Equal(19, stream.Length);
		stream.Position = 0;
		(BinaryChunkFirst first, BinaryChunkSecond second) = StudioChunkStream.ReadChunks(stream);

		Assert.Equal(header, first.Payload);
		Assert.Equal(body, second.Payload);
	}

	[Fact]
	public void ThePropertyAccessorResolvesAMethodByName()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var asset = ScriptableObject.CreateInstance<MaterialMapAsset>();
		asset.name = "Materials";
		var accessor = new BelriTroObjectPropertyAccessor { target = asset };
		// An assembly-qualified type name and a method name, from which ResolveTargetMethod finds
		// RebuildEntries.
		JsonUtility.FromJsonOverwrite("{\"targetAssemblyTypeName\":\"BelriTro.Core.Studio.MaterialMapAsset, Game\",\"propertyMethodName\":\"RebuildEntries\"}", accessor);

		MethodInfo method = accessor.ResolveTargetMethod();
		method.Invoke(accessor.target, null);

		Assert.Equal(nameof(MaterialMapAsset.RebuildEntries), method.Name);
		Assert.True(asset.IsDirty);
		// Formatted as the asset name, a colon, the type name, then the method name with
		// parentheses.
		Assert.Equal("Materials: BelriTro.Core.Studio.MaterialMapAsset, Game.RebuildEntries()", accessor.GetTargetAssemblyTypeName());
	}
}
