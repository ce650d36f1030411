namespace Torrito.Logging
{
    public static class Log
    {
        /// <summary>
        /// Holds every entry since the last reset; the static field is shared across the whole
        /// process.
        /// </summary>
        private static string _log = string.Empty;

        /// <summary>
        /// Escribe en el log global.
        /// </summary>
        public static void WriteLog(string newEntry)
        {
            // Each entry gets a trailing newline, so two entries "a" and "b" give "a\nb\n".
            _log = _log + newEntry + "\n";
        }

        public static void ResetLog()
        {
            _log = string.Empty;
        }

        /// <summary>
        /// Telling is Log content is empty or not.
        /// </summary>
        public static bool IsEmpty()
        {
            return string.IsNullOrEmpty(_log);
        }

        /// <summary>
        /// Gets the Log content.
        /// </summary>
        public static string GetLog()
        {
            return _log;
        }
    }
}
