// Stand-in for the VALRELIO platform (VALRELIO.Services.Preference), written from the product's calls.
// Preferences are whatever the host set with PreferenceFactory.SetValue; an unknown section has no SectionID.
using System.Collections.Generic;

namespace VALRELIO.Services.Preference
{
    public interface IPlatPreference
    {
        string SectionID { get; }

        string GetValue(string key);
    }

    public static class PreferenceFactory
    {
        private static readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

        public static IPlatPreference GetPlatPreference(string sectionId)
        {
            lock (sections)
            {
                Dictionary<string, string> values;
                return sections.TryGetValue(sectionId ?? "", out values)
                    ? new Section(sectionId, new Dictionary<string, string>(values))
                    : new Section(null, new Dictionary<string, string>());
            }
        }

        /// <summary>For the host: sets a preference value of a section.</summary>
        public static void SetValue(string sectionId, string key, string value)
        {
            lock (sections)
            {
                Dictionary<string, string> values;
                if (!sections.TryGetValue(sectionId, out values)) sections[sectionId] = values = new Dictionary<string, string>();
                values[key] = value;
            }
        }

        private sealed class Section : IPlatPreference
        {
            private readonly Dictionary<string, string> values;

            internal Section(string id, Dictionary<string, string> values) { SectionID = id; this.values = values; }

            public string SectionID { get; private set; }

            public string GetValue(string key)
            {
                string v;
                return values.TryGetValue(key, out v) ? v : null;
            }
        }
    }
}
