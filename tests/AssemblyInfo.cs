using Xunit;

// the engine stand-in and the running game's model are static, as in Unity: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]
