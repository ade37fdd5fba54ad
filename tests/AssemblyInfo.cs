// The runtime keeps its server controller, sessions and forms in process-wide globals, as the
// program does: the tests share them, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
