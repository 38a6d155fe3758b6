using Xunit;

// The engine stand-in is one static player loop: tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
