using System.Collections.Generic;
namespace V
{
    public class Material : Object
    {
        public Shader shader;
        public Dictionary<string, object> properties;

        public Color color;
        public Texture mainTexture;

        public int _renderQueue = 2000;
        public int renderQueue
        {
            set
            {
                // Each queue value is registered once and the list is kept sorted ascending, so
                // renderers can walk queues in order.
                if (!VEngineCommon.renderQueues.Contains(value))
                {
                    VEngineCommon.renderQueues.Add(value);
                    VEngineCommon.renderQueues.Sort();
                }
                _renderQueue = value;
                // Any change, even to an already known queue, forces the renderer to re-sort.
                Renderer.sortingDirty = true;
            }
            get
            {
                return _renderQueue;
            }
        }

        public Material(Shader shader)
        {
            this.shader = shader;
            properties = new Dictionary<string, object>();
        }
        /// <summary>
        /// The property dictionary is copied so edits on the copy don't affect the source; the
        /// stored values themselves are shared, and the render queue is kept.
        /// </summary>
        public Material(Material material)
        {
            this._renderQueue = material._renderQueue;
            this.shader = material.shader;
            this.mainTexture = material.mainTexture;
            this.color = material.color;
            properties = new Dictionary<string, object>(material.properties);
        }
    }
}
