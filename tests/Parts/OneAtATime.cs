using Xunit;

// WinForms under Mono keeps one X connection and libgdiplus is not safe across threads: a form
// made by one test class while another draws crashes the test host, so the classes run in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
