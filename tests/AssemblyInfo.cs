using Xunit;

// All test classes share one database, and some jobs count every row of a table: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
