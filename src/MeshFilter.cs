/*
 * Sealed component adding nothing beyond registering with its GameObject.
 */
namespace V {
    public sealed class MeshFilter : Component {
        public MeshFilter(GameObject g) : base(g) {
        }
    }
}
