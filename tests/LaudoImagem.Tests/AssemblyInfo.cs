using Xunit;

// The tests share one exe.config (written by AKConfigurationManager), one database and the stand-ins.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
