using Xunit;

// Windows Forms under Mono is not safe to drive from several threads at once, and the controller
// stand-in listens on one port: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
