using System.Collections.Generic;

namespace V
{
    /// <summary>
    /// This class contains all the important runtime variables and functions.
    /// </summary>
    public static class VEngineCommon
    {
        // A list containing the render queues that the renderers are using.
        public static readonly List<int> renderQueues = new List<int>();
        // A list containing all the renderers that the renderer
        // util uses to render.
        public static readonly List<Renderer> renderers = new List<Renderer>();

        /// <summary>
        /// Unlike the readonly lists above, this field can be reassigned, not just its contents.
        /// </summary>
        public static List<MonoBehaviour> behaviors = new List<MonoBehaviour>();

        /// <summary>
        /// Created when the type initializes. The field can be reassigned.
        /// </summary>
        public static AppSettings currentApp = new AppSettings();
    }

    public class AppSettings
    {
    }
}
