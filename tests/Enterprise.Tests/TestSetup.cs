using Xunit;

// The parts share process state (current folder, environment, Mono's stores): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
