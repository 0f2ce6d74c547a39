using System;
using System.Globalization;
using UnityEngine;

namespace ClientServerCommon
{
    /// <summary>
    /// Reads attribute and element text from the config files. A missing or malformed value gives
    /// the default passed in. Numbers use the invariant culture; hex may start with "0x"; vectors,
    /// rects and colours are comma-separated floats ("x,y,z", "x,y,width,height", "r,g,b[,a]").
    /// </summary>
    public static class StrParser
    {
        public static int ParseDecInt(string str, int defaultValue)
        {
            int value;
            return int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static uint ParseDecUInt(string str, uint defaultValue)
        {
            uint value;
            return uint.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static long ParseDecLong(string str, long defaultValue)
        {
            long value;
            return long.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// "0x0E000001" and "E000001" both give 0x0E000001; eight digits may set the sign bit.
        /// </summary>
        public static int ParseHexInt(string str, int defaultValue)
        {
            if (str == null)
                return defaultValue;

            str = str.Trim();
            if (str.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                str = str.Substring(2);

            int value;
            return int.TryParse(str, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static float ParseFloat(string str, float defaultValue)
        {
            float value;
            return float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static double ParseDouble(string str, double defaultValue)
        {
            double value;
            return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// "true"/"false" in any case.
        /// </summary>
        public static bool ParseBool(string str, bool defaultValue)
        {
            bool value;
            return bool.TryParse(str != null ? str.Trim() : null, out value) ? value : defaultValue;
        }

        public static string ParseStr(string str, string defaultValue)
        {
            return str != null ? str : defaultValue;
        }

        /// <summary>
        /// With convertEscape the two characters \n in the text become a line break.
        /// </summary>
        public static string ParseStr(string str, string defaultValue, bool convertEscape)
        {
            str = ParseStr(str, defaultValue);
            return convertEscape && str != null ? str.Replace("\\n", "\n") : str;
        }

        public static string Null2Empty(string str)
        {
            return str != null ? str : string.Empty;
        }

        /// <summary>
        /// The position of str in vals, e.g. "AVATAR" in { "INV", "AVATAR" } gives 1.
        /// </summary>
        public static int ParseEnum(string str, int defaultValue, string[] vals)
        {
            int index = str != null ? Array.IndexOf(vals, str) : -1;
            return index >= 0 ? index : defaultValue;
        }

        /// <summary>
        /// "NAME.VAL" for value, e.g. 1 with { "INV", "AVATAR" } and "AST_TP" gives "AST_TP.AVATAR".
        /// </summary>
        public static string ParseEnumFullStr(int value, string[] vals, string name)
        {
            return name + "." + (value >= 0 && value < vals.Length ? vals[value] : value.ToString());
        }

        public static Vector2 ParseVec2(string str)
        {
            float[] v = ParseFloats(str, 2);
            return v != null ? new Vector2(v[0], v[1]) : Vector2.zero;
        }

        public static Vector3 ParseVec3(string str)
        {
            float[] v = ParseFloats(str, 3);
            return v != null ? new Vector3(v[0], v[1], v[2]) : Vector3.zero;
        }

        public static Rect ParseRect(string str)
        {
            float[] v = ParseFloats(str, 4);
            return v != null ? new Rect(v[0], v[1], v[2], v[3]) : new Rect(0, 0, 0, 0);
        }

        /// <summary>
        /// Alpha defaults to 1; a missing or malformed colour is white.
        /// </summary>
        public static Color ParseColor(string str)
        {
            float[] v = ParseFloats(str, 4);
            if (v == null)
            {
                v = ParseFloats(str, 3);
                return v != null ? new Color(v[0], v[1], v[2], 1f) : Color.white;
            }
            return new Color(v[0], v[1], v[2], v[3]);
        }

        private static float[] ParseFloats(string str, int count)
        {
            if (str == null)
                return null;

            string[] parts = str.Split(',');
            if (parts.Length != count)
                return null;

            float[] values = new float[count];
            for (int i = 0; i < count; i++)
            {
                if (!float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                    return null;
            }
            return values;
        }
    }
}
