// The tests share one backend stand-in and its in-memory data, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
