/*
 * Checks that a service registered in a ServiceRegistry gets each lifecycle callback once and in
 * phase order across two Inject passes, and is disposed together with the registry.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class ServicesTests
{
	private sealed class Service : IInitializable, IReferenceInitializer, IInjectable, IPostInitializer, IStartable, IDisposable
	{
		public readonly List<string> Calls = new List<string>();

		/// <summary>
		/// Declaring both phases is why Initialize is expected twice, once per phase.
		/// </summary>
		public InitPhase Phase => InitPhase.InitInternal | InitPhase.InitExternal;

		public void Initialize(IServiceDescriptor context) => Calls.Add("Initialize " + context.Phase);

		/// <summary>
		/// Records whether the registry resolves Service back to this same instance.
		/// </summary>
		public void InitReferences(ReferenceRegistry context) => Calls.Add("InitReferences " + (context.GetService<Service>() == this));

		public void Inject(IServiceDescriptor context) => Calls.Add("Inject");

		public void PostInitialize(IServiceDescriptor context) => Calls.Add("PostInitialize " + context.Phase);

		public void Start() => Calls.Add("Start");

		public void Dispose() => Calls.Add("Dispose");
	}

	[Fact]
	public void RegisteredServiceGetsEachCallbackOnceInPhaseOrderAndIsDisposed()
	{
		var service = new Service();
		var registry = new ServiceRegistry(new ServiceKey(typeof(Service), null), new ContainerOptions());
		registry.Register(typeof(Service), service);

		// The second pass with an empty pipeline is expected to add no callbacks, so no callback
		// repeats.
		registry.Inject(new BindingPipeline(new ServiceBinder.DefaultMatcher()), null);
		registry.Inject(new BindingPipeline(), null);
		registry.Dispose();

		// Inject comes first, then the internal phase with its reference setup, the external
		// phase, post-init, Start and Dispose.
		Assert.Equal(new[] { "Inject", "Initialize InitInternal", "InitReferences True", "Initialize InitExternal", "PostInitialize PostInit", "Start", "Dispose" }, service.Calls);
	}
}
