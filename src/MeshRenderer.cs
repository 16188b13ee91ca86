/*
 * Sealed Renderer with no extra members of its own.
 */
namespace V {
    public sealed class MeshRenderer : Renderer {
        public MeshRenderer(GameObject g) : base(g) {
        }
    }
}
