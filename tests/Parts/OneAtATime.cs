using Xunit;

// WinForms under Mono drives one X connection for the whole process: forms shown from two test
// threads at once corrupt it (the test host dies in malloc or fontconfig, or hangs). Every test
// collection runs in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
