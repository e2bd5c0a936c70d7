using Xunit;

// The add-in keeps its settings in the application domain and in static state, as in Revit.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
