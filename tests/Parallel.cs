using Xunit;

// The game keeps static state (GlovalScripts, the loaded scene), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
