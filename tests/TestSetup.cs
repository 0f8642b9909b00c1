using Xunit;

// The add-in, its dialogs and Mono's one Windows Forms driver are not made for parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
