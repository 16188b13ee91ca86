/*
 * Each component is bound to the GameObject given at construction and adds itself to that object's
 * components list. Lookups and the name are forwarded to that object. The enabled flag runs the
 * OnEnable or OnDisable hooks only when its state really changes, and transform reads through the
 * owning object, giving null when there is none.
 */
using System;

namespace V {
    [RequiredByNativeCode]
    public class Component : Object {
        private bool _enabled;
        private GameObject _gameObject;

        /// <summary>
        /// The private constructor leaves gameObject null and enabled false, and registers the
        /// instance nowhere.
        /// </summary>
        private Component() {
        }

        /// <summary>
        /// A null gameObject is accepted: nothing is registered, name then throws, and transform
        /// returns null.
        /// </summary>
        public Component(GameObject gameObject) {
            this._enabled = true;
            this._gameObject = gameObject;
            gameObject?.components.Add(this);
        }

        /// <summary>
        /// _enabled is not set here, so the copy starts with enabled false; CopyFields reads only
        /// public fields, so private state such as original's enabled flag is not carried over.
        /// </summary>
        public Component(GameObject gameObject, Component original) {
            this._gameObject = gameObject;
            gameObject?.components.Add(this);
            CopyFields(original);
        }

        /// <summary>
        /// Copies each public field of this object's runtime type, inherited ones included, from
        /// original by reflection, so original must have each of those fields or the read fails;
        /// reference fields end up shared.
        /// </summary>
        internal void CopyFields(Component original) {
            var fields = this.GetType().GetFields();
            foreach (var field in fields) {
                field.SetValue(this, field.GetValue(original));
            }
        }

        public string name {
            get {
                return gameObject.name;
            }
        }

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type t) {
            return gameObject.GetComponent(t);
        }

        public T GetComponentInChildren<T>() where T : Component {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive) where T : Component {
            return (T)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(System.Type t) {
            return GetComponentInChildren(t, false);
        }

        public Component GetComponentInChildren(Type t, bool includeInactive) {
            return gameObject.GetComponentInChildren(t, includeInactive);
        }

        public T GetComponentInParent<T>() where T : Component {
            return (T)GetComponentInParent(typeof(T));
        }

        public Component GetComponentInParent(System.Type t) {
            return gameObject.GetComponentInParent(t);
        }

        public T[] GetComponentsInChildren<T>() where T : Component {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public Component[] GetComponentsInChildren(System.Type t) {
            return GetComponentsInChildren(t, false);
        }

        public Component[] GetComponentsInChildren(System.Type t, bool includeInactive) {
            return gameObject.GetComponentsInChildren(t, includeInactive);
        }

        /// <summary>
        /// The hooks run only on a transition, and before _enabled changes, so enabled still reads
        /// false inside OnEnable and true inside OnDisable.
        /// </summary>
        public bool enabled {
            get {
                return this._enabled;
            }
            set {
                if (value) {
                    if (!this._enabled) {
                        OnEnable();
                    }
                } else {
                    if (this._enabled) {
                        OnDisable();
                    }
                }
                this._enabled = value;
            }
        }

        protected virtual void OnEnable() {
        }

        protected virtual void OnDisable() {
        }

        public GameObject gameObject {
            get {
                return this._gameObject;
            }
        }

        public Transform transform {
            get {
                if (this.gameObject != null) {
                    return this.gameObject.transform;
                }
                return null;
            }
        }
    }
}
