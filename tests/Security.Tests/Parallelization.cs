// The game's start and several parts keep static state (App.Instance, the platform, the active World): the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
