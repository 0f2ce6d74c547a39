using System;

namespace WeldaNix.Common
{
    /// <summary>
    /// Writes log lines to the console; a message without arguments is written as it is.
    /// </summary>
    public static class Logger
    {
        public static void Error(string format, params object[] args)
        {
            Write("ERROR", format, args);
        }

        public static void Debug(string format, params object[] args)
        {
            Write("DEBUG", format, args);
        }

        public static void DebugInfo(string format, params object[] args)
        {
            Write("INFO", format, args);
        }

        private static void Write(string level, string format, object[] args)
        {
            Console.WriteLine("[{0}] {1}", level, args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
