namespace V {
    /// <summary>
    /// Log writes the message on a line of standard output, LogError on standard error.
    /// </summary>
    public sealed class Debug {
        public static void Log(object message) {
            System.Console.WriteLine(message);
        }

        public static void LogError(object message) {
            System.Console.Error.WriteLine(message);
        }
    }
}
