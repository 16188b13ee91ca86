/*
 * A Transform stores its pose relative to its parent and a list of its children. World position,
 * rotation, scale and direction vectors are derived on demand from the parent chain and cached,
 * each behind its own clean flag. A change of local or world values clears the affected caches
 * here and, through InvalidateChildren, every cache in the subtree below, whose world values
 * depend on this node. SetParent and UnParent keep _parent and the parent's children list in step.
 */
using System.Collections;
using System.Collections.Generic;

namespace V {
    public class Transform : Component, IEnumerable {
        internal Transform _parent;
        private List<Transform> children = new List<Transform>();
        private Quaternion _localRotation = Quaternion.identity;
        private Vector3 _localPosition;
        private Vector3 _localScale = Vector3.one;

        public Transform(GameObject g) : base(g) {
        }

        /// <summary>
        /// Enumerates direct children only, in attach order; reparenting a child during enumeration
        /// changes the list and makes the List enumerator throw.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return children.GetEnumerator();
        }

        public Transform parent {
            get {
                return _parent;
            }
            set {
                SetParent(value);
            }
        }

        public int childCount {
            get {
                return children.Count;
            }
        }

        private bool positionCacheClean;
        private Vector3 positionCache;
        public Vector3 localPosition {
            get {
                return _localPosition;
            }
            // Only the own position cache is cleared, since this node's world rotation and scale
            // do not depend on its local position.
            set {
                positionCacheClean = false;
                InvalidateChildren();
                _localPosition = value;
            }
        }

        public Vector3 position {
            get {
                // Maps the local position through the parent's world translation, rotation and
                // scale; the parent getters recurse toward the root, each through its own cache.
                if (!positionCacheClean) {
                    if (parent != null) {
                        positionCache = Matrix4x4.TRS(parent.position, parent.rotation, parent.lossyScale).MultiplyPoint3x4(_localPosition);
                    } else {
                        positionCache = localPosition;
                    }
                    positionCacheClean = true;
                }
                return positionCache;
            }
            set {
                positionCacheClean = false;
                InvalidateChildren();
                // The inverse parent matrix turns the world point into a local one, so reading
                // position afterwards gives value back.
                if (parent != null) {
                    _localPosition = Matrix4x4.TRS(parent.position, parent.rotation, parent.lossyScale).inverse.MultiplyPoint3x4(value);
                } else {
                    _localPosition = value;
                }
            }
        }

        public Quaternion localRotation {
            get {
                return _localRotation;
            }
            set {
                upCacheClean = rightCacheClean = forwardCacheClean = rotationCacheClean = false;
                InvalidateChildren();
                _localRotation = value;
            }
        }

        public Vector3 localEulerAngles {
            get {
                return localRotation.eulerAngles;
            }
            set {
                localRotation = Quaternion.Euler(value);
            }
        }

        private bool rotationCacheClean;
        private Quaternion rotationCache;
        public Quaternion rotation {
            get {
                if (!rotationCacheClean) {
                    if (parent != null) {
                        rotationCache = parent.rotation * _localRotation;
                    } else {
                        rotationCache = _localRotation;
                    }
                    rotationCacheClean = true;
                }
                return rotationCache;
            }
            set {
                upCacheClean = rightCacheClean = forwardCacheClean = rotationCacheClean = false;
                InvalidateChildren();
                if (parent != null) {
                    // Inverse(Inverse(value) * P) equals Inverse(P) * value, so the getter's
                    // parent.rotation * _localRotation yields value again.
                    _localRotation = Quaternion.Inverse(Quaternion.Inverse(value) * parent.rotation);
                } else {
                    _localRotation = value;
                }
            }
        }

        public Vector3 localScale {
            get {
                return _localScale;
            }
            set {
                scaleCacheClean = false;
                InvalidateChildren();
                _localScale = value;
            }
        }

        private bool scaleCacheClean;
        private Vector3 scaleCache;
        public Vector3 lossyScale {
            get {
                // Multiplies per axis and ignores rotation: parent scale (2,2,2) and local (1,3,1)
                // give (2,6,2).
                if (!scaleCacheClean) {
                    if (parent != null) {
                        scaleCache = Matrix4x4.Scale(parent.lossyScale).MultiplyPoint3x4(_localScale);
                    } else {
                        scaleCache = _localScale;
                    }
                    scaleCacheClean = true;
                }
                return scaleCache;
            }
        }

        private bool rightCacheClean;
        private Vector3 rightCache;

        public Vector3 right {
            get {
                // Cleared by rotation changes and by Invalidate; up and forward follow the same
                // pattern.
                if (!rightCacheClean) {
                    rightCache = rotation * Vector3.right;
                    rightCacheClean = true;
                }
                return rightCache;
            }
        }

        private bool upCacheClean;
        private Vector3 upCache;

        public Vector3 up {
            get {
                if (!upCacheClean) {
                    upCache = rotation * Vector3.up;
                    upCacheClean = true;
                }
                return upCache;
            }
        }

        private bool forwardCacheClean;
        private Vector3 forwardCache;

        public Vector3 forward {
            get {
                if (!forwardCacheClean) {
                    forwardCache = rotation * Vector3.forward;
                    forwardCacheClean = true;
                }
                return forwardCache;
            }
        }

        public Vector3 TransformPoint(Vector3 point) {
            // Scale, then rotation, then position, as the world position of a child is found.
            return rotation * Vector3.Scale(lossyScale, point) + position;
        }

        public Vector3 InverseTransformPoint(Vector3 point) {
            // Divides by world scale; a zero component gives an infinite result.
            return Vector3.Scale(new Vector3(1f / lossyScale.x, 1f / lossyScale.y, 1f / lossyScale.z), Quaternion.Inverse(rotation) * (point - position));
        }

        public void SetParent(Transform parent) {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool setPosition) {
            // Parenting to itself is ignored, the current parent is a no-op, and null detaches
            // through UnParent.
            if (parent == this) {
                return;
            }
            if (parent != _parent) {
                if (parent == null) {
                    UnParent(setPosition);
                } else {
                    if (_parent != null) {
                        _parent.children.Remove(this);
                    }
                    // World values are read before _parent changes, since the getters go through
                    // the parent, then written back through setters that convert against the new
                    // parent and clear caches.
                    if (setPosition) {
                        var oldPosition = position;
                        var oldRotation = rotation;
                        var oldScale = lossyScale;
                        _parent = parent;
                        // Divides the old world scale per axis by the new parent's world scale, so
                        // lossyScale stays the same.
                        localScale = Matrix4x4.Scale(parent.lossyScale).inverse.MultiplyPoint3x4(oldScale);
                        rotation = oldRotation;
                        position = oldPosition;
                    } else {
                        // The local values stay as they are, so the world pose moves with the new
                        // parent and every cached world value is dropped.
                        _parent = parent;
                        Invalidate();
                    }
                    _parent.children.Add(this);
                }
            }
        }

        public void UnParent() {
            UnParent(true);
        }

        /// <summary>
        /// With setPosition the world values become the local ones, so the detached node stays in
        /// place; without it the local values are kept and now act as world values. The fields are
        /// written directly, so Invalidate must drop the stale caches.
        /// </summary>
        public void UnParent(bool setPosition) {
            if (setPosition) {
                _localPosition = position;
                _localRotation = rotation;
                _localScale = lossyScale;
            }
            if (_parent != null) {
                _parent.children.Remove(this);
                _parent = null;
            }
            Invalidate();
        }

        internal void Invalidate() {
            positionCacheClean = false;
            upCacheClean = rightCacheClean = forwardCacheClean = rotationCacheClean = false;
            scaleCacheClean = false;
            InvalidateChildren();
        }

        /// <summary>
        /// Each child's Invalidate recurses further, so one change costs time proportional to the
        /// subtree size.
        /// </summary>
        internal void InvalidateChildren() {
            for (var i = 0; i < children.Count; ++i) {
                children[i].Invalidate();
            }
        }
    }
}
