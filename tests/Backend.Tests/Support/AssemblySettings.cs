using Xunit;

// The tests share one database and start programs that listen on ports: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
