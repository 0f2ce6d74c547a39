using System.Collections.Generic;

namespace ClientServerCommon
{
    /// <summary>
    /// Name/value registry of one enumeration class T, so data files can write values as names.
    /// A value registered with a text key shows through stringsConfig under the text section set
    /// when it was registered.
    /// </summary>
    public class TypeNameContainer<T>
    {
        private static Dictionary<string, int> nameToType = new Dictionary<string, int>();
        private static Dictionary<int, string> typeToName = new Dictionary<int, string>();
        private static Dictionary<int, KeyValuePair<string, string>> typeToText = new Dictionary<int, KeyValuePair<string, string>>();
        private static string textSectionName = string.Empty;

        public static void SetTextSectionName(string sectionName)
        {
            textSectionName = sectionName;
        }

        public static bool RegisterType(string name, int type)
        {
            return RegisterType(name, type, null);
        }

        /// <summary>
        /// A name already registered is refused. When two names share a value, the first one names
        /// that value.
        /// </summary>
        public static bool RegisterType(string name, int type, string textKey)
        {
            if (string.IsNullOrEmpty(name) || nameToType.ContainsKey(name))
                return false;

            nameToType.Add(name, type);
            if (!typeToName.ContainsKey(type))
                typeToName.Add(type, name);
            if (textKey != null && !typeToText.ContainsKey(type))
                typeToText.Add(type, new KeyValuePair<string, string>(textSectionName, textKey));
            return true;
        }

        /// <summary>
        /// A missing or unregistered name gives defaultValue.
        /// </summary>
        public static int Parse(string name, int defaultValue)
        {
            int type;
            if (name == null || !nameToType.TryGetValue(name, out type))
                return defaultValue;
            return type;
        }

        public static int Parse(string name)
        {
            return Parse(name, 0);
        }

        /// <summary>
        /// Parses a comma-separated list of names, e.g. "Head,Hair"; each unregistered name gives
        /// defaultValue.
        /// </summary>
        public static List<int> ParseList(string names, int defaultValue)
        {
            List<int> types = new List<int>();
            if (string.IsNullOrEmpty(names))
                return types;

            foreach (string name in names.Split(','))
                types.Add(Parse(name.Trim(), defaultValue));
            return types;
        }

        public static string GetNameByType(int type)
        {
            string name;
            return typeToName.TryGetValue(type, out name) ? name : string.Empty;
        }

        /// <summary>
        /// A value without a text key shows its registered name.
        /// </summary>
        public static string GetDisplayNameByType(int type)
        {
            KeyValuePair<string, string> text;
            if (!typeToText.TryGetValue(type, out text))
                return GetNameByType(type);
            return ConfigDatabase.stringsConfig.GetString(text.Key, text.Value);
        }
    }
}
