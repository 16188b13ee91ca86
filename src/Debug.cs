namespace V {
    /// <summary>
    /// Both methods drop their message and do nothing.
    /// </summary>
    public sealed class Debug {
        public static void Log(object message) {
        }

        public static void LogError(object message) {
        }
    }
}
