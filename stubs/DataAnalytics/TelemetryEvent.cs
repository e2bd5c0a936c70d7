// Stand-in for TalreRio.DataAnalytics, the maker's telemetry service: it sends nothing.
namespace TalreRio.DataAnalytics
{
    public static class TelemetryEvent
    {
        public static void Create(string category, string name, int value)
        {
        }
    }
}
