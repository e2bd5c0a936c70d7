using Xunit;

// The jobs keep their settings in the application domain and in static state, as in Revit.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
