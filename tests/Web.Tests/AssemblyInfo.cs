// One site and one database serve every test: run them one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
