namespace V
{
    /// <summary>
    /// An interface for getting timing information from the game.
    /// </summary>
    public sealed class Time
    {
        static System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
        static float lastTime;

        public static int captureFramerate;
        /// Time in seconds that the previous frame took.
        public static float deltaTime;
        /// Number of frames since the game started.
        public static int frameCount;
        /// Time in seconds since the game started.
        public static float time;

        /// <summary>
        /// Call before the first Update, since time is measured from this point.
        /// </summary>
        public static void Start()
        {
            // Reset frame count and the last frame's time, and start stopwatch.
            frameCount = 0;
            lastTime = 0;
            watch.Reset();
            watch.Start();
        }

        /// <summary>
        /// Call once per frame. Updates at 1.25 s then 1.27 s give deltaTime 0.02 s and add one to
        /// frameCount.
        /// </summary>
        public static void Update()
        {
            frameCount++;
            time = (float)watch.Elapsed.TotalSeconds;
            deltaTime = time - lastTime;
            lastTime = time;
        }
    }
}
