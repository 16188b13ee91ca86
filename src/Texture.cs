using System;

namespace V
{
    /// <summary>
    /// Wrapper class for a native texture and its resource view.
    /// </summary>
    public class Texture : Object
    {
        /// <summary>
        /// Both handles are stored as given; this class never checks or releases them.
        /// </summary>
        public IntPtr texture;
        public IntPtr resourceView;

        public Texture(IntPtr texture, IntPtr resourceView)
        {
            this.texture = texture;
            this.resourceView = resourceView;
        }
    }
}
