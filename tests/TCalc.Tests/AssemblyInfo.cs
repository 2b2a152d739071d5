using Xunit;

// The program keeps its state in statics (AbstrElement.stop, QuickLoad, the open bases), so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
