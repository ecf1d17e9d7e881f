using Xunit;

// The game keeps its state in statics and the stand-ins read standard input: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
