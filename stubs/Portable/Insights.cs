// Stand-in for Xamarin Insights, the analytics service: it keeps each tracked event in memory
// where the app's host or a test can read it, and sends nothing anywhere.
using System.Collections.Generic;

namespace Xamarin
{
    public static class Insights
    {
        public static readonly List<KeyValuePair<string, IDictionary<string, string>>> TrackedEvents =
            new List<KeyValuePair<string, IDictionary<string, string>>>();

        public static void Track(string trackIdentifier, IDictionary<string, string> table = null)
        {
            lock (TrackedEvents)
                TrackedEvents.Add(new KeyValuePair<string, IDictionary<string, string>>(trackIdentifier, table));
        }
    }
}
