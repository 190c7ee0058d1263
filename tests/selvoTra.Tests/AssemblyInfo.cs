using Xunit;

// TapiApp, the stand-ins and the windows are process-wide: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
