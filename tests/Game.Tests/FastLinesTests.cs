/*
 * Tests line drawing: a handle's lines are written into the renderer batch the manager holds for a
 * material and layer mask, Dispose hides them and frees their slots for reuse, and configured
 * settings draw between transforms in world space with their colours.
 */
using System;
using BelriTro.Core.FastLines;
using UnityEngine;
using Xunit;

public class FastLinesTests
{
	[Fact]
	public void AddLineFillsTheManagersRendererAndDisposeFreesTheSpan()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var material = new Material();
		var red = new Color(1f, 0f, 0f, 1f);
		var a = new Vector3(0f, 0f, 0f);
		var b = new Vector3(1f, 2f, 3f);
		var handle = new LineHandle(material);

		handle.AddLine(a, b, red);
		FastLineRenderer batch = FastLineManager.Get(material, (uint)LineLayers.All).LineBatch;
		// The only visible instance is the line just added.
		int index = Array.FindIndex(batch.Instances, d => d.Visible);
		FastLineRenderer.LineInstanceData line = batch.Instances[index];
		Assert.Equal(a, line.Start);
		Assert.Equal(b, line.End);
		Assert.Equal(red, line.Colors[0]);
		Assert.Equal(red, line.Colors[1]);
		handle.Dispose();
		Assert.DoesNotContain(batch.Instances, d => d.Visible);
		new LineHandle(material).AddLine(b, a, red);
		// The new line reuses the slot the disposed handle freed.
		Assert.Equal(index, Array.FindIndex(batch.Instances, d => d.Visible));
		var owner = new LineHandle(material);
		LineHandle kept = owner.AddLine(a, b, red);
		owner.AddLine(b, a, red);
		var bystander = new LineHandle(material);
		bystander.AddLine(a, b, red);
		// The handle AddLine returned moves owner's start point, not bystander's.
		kept.StartPoint = new Vector3(-1f, -1f, -1f);
		Assert.Equal(a, bystander.StartPoint);
		Assert.Equal(new Vector3(-1f, -1f, -1f), owner.StartPoint);
	}

	[Fact]
	public void ConfiguredSettingsDrawBetweenTransformsInTheirStyle()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var from = new GameObject("From").transform;
		from.localPosition = new Vector3(1f, 0f, 0f);
		var to = new GameObject("To").transform;
		to.SetParent(from);
		to.localPosition = new Vector3(0f, 2f, 0f);
		// A null material ends up in the batch of the configured default material, where the check
		// below looks.
		var handle = new LineHandle(null);
		FastLineSettings settings = LineDefaults.Config.defaultSettings;

		settings.Draw(handle, from, new Vector3(0f, 0f, 1f), new Vector3(0f, 0f, 0f), to);
		// The start is from's position (1, 0, 0) plus the offset (0, 0, 1); the end is to's world
		// position, (1, 0, 0) + (0, 2, 0).
		Assert.Equal(new Vector3(1f, 0f, 1f), handle.StartPoint);
		Assert.Equal(new Vector3(1f, 2f, 0f), handle.EndPoint);
		// The shadow colour of the second point comes from color2 of the second colour entry.
		Assert.Equal(settings.colors[1].color2, FastLineManager.Get(LineDefaults.Config.defaultMaterial, (uint)LineLayers.All)
			.LineBatch.Instances[0].ShadowColors[1]);
	}
}
