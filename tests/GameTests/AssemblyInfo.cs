// The engine stand-in's frame loop and objects are static, as in one Unity player: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
