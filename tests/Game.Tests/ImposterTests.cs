/*
 * Exercises imposter rendering helpers on the test engine host. A deferred render request stays
 * pending until a renderer component exists. A UI component gives a renderer its own material copy
 * with a raised render queue. A preview framing component overwrites the framing context.
 * Serialized component references are wired by instance ID through JsonUtility.
 */
using System.Threading;
using System.Threading.Tasks;
using BelriTro;
using BelriTro.Core.Imposters;
using UnityEngine;
using Xunit;

public class ImposterTests
{
	[Fact]
	public void QueuedRenderWaitsForARendererAndCompletesWithTheTexture()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var statue = new GameObject("Statue");
		var material = new Material();
		var renderer = statue.AddComponent<MeshRenderer>();
		renderer.sharedMaterial = material;
		// Sets the imposter renderer list through JSON, referring to the renderer by its instance
		// ID as engine-serialized object references do.
		JsonUtility.FromJsonOverwrite("{\"imposterRenderers\":[{\"instanceID\":" + renderer.GetInstanceID() + "}]}", statue.AddComponent<ImposterBehaviorMaterialAlpha>());
		var output = new RenderTexture(128, 128, 0);
		var config = new ImposterRenderConfig { OrthographicSize = 2f };

		// No DeferredImposterRenderer exists yet, so the request is queued and stays pending.
		Task task = DeferredImposterRenderer.QueueRenderPreMadeImposterToTexture(statue, output, config, new AssetHandle(1f), CancellationToken.None);
		Assert.False(task.IsCompleted);
		// Asking again for the same object returns the same task instead of queuing a second
		// render.
		Assert.Same(task, DeferredImposterRenderer.QueueRenderPreMadeImposterToTexture(statue, output, config, new AssetHandle(1f), CancellationToken.None));
		var cancel = new CancellationTokenSource();
		// A request for a different object is cancelled while still queued, so when the renderer
		// appears it must come out cancelled, not rendered.
		Task cancelled = DeferredImposterRenderer.QueueRenderPreMadeImposterToTexture(new GameObject("Bust"), output, config, new AssetHandle(1f), cancel.Token);
		cancel.Cancel();
		// Adding the renderer component drains the queue at once, so by the next line the first
		// task has finished and the cancelled one is marked cancelled.
		new GameObject("Imposter Renderer").AddComponent<DeferredImposterRenderer>();
		Assert.True(task.IsCompletedSuccessfully);
		Assert.True(cancelled.IsCanceled);
		Assert.Same(output, ((Task<RenderTexture>)task).Result);
		// After rendering, the renderer must still hold its original shared material.
		Assert.Same(material, renderer.sharedMaterial);
	}

	[Fact]
	public void UiMovesTheTransparentMaterialInstanceTo3500()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var material = new Material { renderQueue = 2500 };
		var go = new GameObject("Badge");
		var renderer = go.AddComponent<MeshRenderer>();
		renderer.sharedMaterial = material;
		var bump = go.AddComponent<IncreaseTransparentRenderQueueWhenInUI>();
		JsonUtility.FromJsonOverwrite("{\"targetRenderer\":{\"instanceID\":" + renderer.GetInstanceID() + "}}", bump);

		// Gives the renderer a material instance at queue 3500 while the shared asset stays at
		// 2500.
		bump.SetIsInUI();
		Material instance = renderer.sharedMaterial;
		Assert.Equal(3500, instance.renderQueue);
		Assert.Equal(2500, material.renderQueue);
		// Destroying the object and ticking once must also destroy the material instance, so it
		// does not outlive its renderer.
		Object.Destroy(go);
		EngineHost.Tick();
		Assert.True(instance == null);
	}

	[Fact]
	public void CustomFramingReplacesTheDefaultFraming()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var framing = new GameObject("Preview").AddComponent<ImposterPreviewCustomFraming>();
		framing.orthographicSize = 0.5f;
		framing.SetReferencePoint(new Vector3(0f, 1f, -3f), Quaternion.identity);
		var context = new ImposterContext { OrthographicSize = 5f };

		// The custom framing replaces both the camera point and the orthographic size the context
		// arrived with, so 5 becomes 0.5.
		framing.PrepareImposter(context);
		Assert.Equal(new Vector3(0f, 1f, -3f), context.CameraPoint.Position);
		Assert.Equal(Quaternion.identity, context.CameraPoint.Rotation);
		Assert.Equal(0.5f, context.OrthographicSize);
	}
}
