using System;
using System.Collections.Generic;

namespace V {
    /// <summary>
    /// Holds its components in the order they were made, its own Transform first; a component
    /// joins the list when it is constructed with this object.
    /// </summary>
    public class GameObject : Object {
        internal List<Component> components = new List<Component>();
        private Transform _transform;
        private bool _active = true;

        public GameObject() {
            this._transform = new Transform(this);
        }

        public GameObject(string name) : this() {
            this.name = name;
        }

        /// <summary>
        /// The copy Instantiate makes: the name and active flag, the source's world pose as its own
        /// local one, and every other component made anew on it with its public fields copied.
        /// </summary>
        public GameObject(GameObject source) : base(source) {
            this._active = source._active;
            this._transform = new Transform(this);
            this._transform.localPosition = source.transform.position;
            this._transform.localRotation = source.transform.rotation;
            this._transform.localScale = source.transform.lossyScale;
            foreach (var component in source.components) {
                if (!(component is Transform)) {
                    var copy = (Component)Activator.CreateInstance(component.GetType(), this);
                    copy.CopyFields(component);
                }
            }
        }

        public Transform transform {
            get {
                return this._transform;
            }
        }

        public bool activeSelf {
            get {
                return this._active;
            }
        }

        public void SetActive(bool value) {
            this._active = value;
        }

        public T GetComponent<T>() where T : Component {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type t) {
            foreach (var component in components) {
                if (t.IsInstanceOfType(component)) {
                    return component;
                }
            }
            return null;
        }

        public Component GetComponentInChildren(Type t, bool includeInactive) {
            var found = GetComponentsInChildren(t, includeInactive);
            return found.Length > 0 ? found[0] : null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
        }

        public Component[] GetComponentsInChildren(Type t, bool includeInactive) {
            var list = new List<Component>();
            AddComponentsInChildren(t, includeInactive, list);
            return list.ToArray();
        }

        /// <summary>
        /// This object first, then its children depth first in child order; an inactive object
        /// and everything under it is skipped unless includeInactive is set.
        /// </summary>
        private void AddComponentsInChildren(Type t, bool includeInactive, List<Component> list) {
            if (!this._active && !includeInactive) {
                return;
            }
            foreach (var component in components) {
                if (t.IsInstanceOfType(component)) {
                    list.Add(component);
                }
            }
            foreach (Transform child in transform) {
                child.gameObject.AddComponentsInChildren(t, includeInactive, list);
            }
        }

        public Component GetComponentInParent(Type t) {
            for (var current = transform; current != null; current = current.parent) {
                var component = current.gameObject.GetComponent(t);
                if (component != null) {
                    return component;
                }
            }
            return null;
        }
    }
}
