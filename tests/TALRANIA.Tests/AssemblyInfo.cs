// WinForms tests run in parallel crash Mono.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
