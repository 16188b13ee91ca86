/*
 * Each renderer joins the shared renderers list and keeps a shared material plus a private copy
 * made on demand. Creation and material changes set the static sortingDirty flag, and UpdateSort
 * then reorders the list by render queue.
 */
using System;

namespace V {
    public class Renderer : Component {
        public static bool sortingDirty;
        private Material _material;
        public Mesh mesh;
        private Material _sharedMaterial;

        public Renderer(GameObject g) : base(g) {
            VEngineCommon.renderers.Add(this);
            sortingDirty = true;
        }

        public Material material {
            get {
                if (_sharedMaterial == null) {
                    return null;
                }
                // The first read clones the shared material, so edits touch only this renderer.
                if (_material == null) {
                    _material = new Material(_sharedMaterial);
                }
                return _material;
            }
            set {
                _material = value;
                _sharedMaterial = value;
                sortingDirty = true;
            }
        }

        public Material sharedMaterial {
            get {
                return _sharedMaterial;
            }
            set {
                // The private copy is dropped unless that very object is assigned, so the next
                // material read clones the new one.
                if (_material != value) {
                    _material = null;
                }
                _sharedMaterial = value;
                sortingDirty = true;
            }
        }

        /// <summary>
        /// Ascending: queue 2000 minus 3000 is negative, so 2000 comes first. List.Sort is
        /// unstable, so equal queues may swap.
        /// </summary>
        public static void UpdateSort() {
            if (sortingDirty) {
                // A renderer without a shared material counts as queue 0, so it comes first.
                VEngineCommon.renderers.Sort((a, b) => (a._sharedMaterial != null ? a._sharedMaterial._renderQueue : 0) - (b._sharedMaterial != null ? b._sharedMaterial.renderQueue : 0));
            }
            sortingDirty = false;
        }
    }
}
