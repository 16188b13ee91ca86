using System.Collections;
using System.Collections.Generic;

namespace V {
    /// <summary>
    /// Each instance joins the shared behaviour list on construction; coroutines advance one step
    /// per MasterUpdate call, before Update.
    /// </summary>
    public class MonoBehaviour : Behaviour {
        private List<IEnumerator> coroutines = new List<IEnumerator>();

        public MonoBehaviour(GameObject g) : base(g) {
            VEngineCommon.behaviors.Add(this);
        }

        public virtual void Start() {
        }

        public virtual void Awake() {
        }

        public void MasterUpdate() {
            // The loop walks a snapshot, since a routine may start or stop routines during its
            // step; one stopped meanwhile is skipped. Finished routines are removed after the loop.
            List<IEnumerator> toRemove = new List<IEnumerator>();
            foreach(var c in coroutines.ToArray()) {
                // A yielded value is ignored, so every yield just waits one MasterUpdate call.
                if (coroutines.Contains(c) && !c.MoveNext()) {
                    toRemove.Add(c);
                }
            }

            foreach(var r in toRemove) {
                coroutines.Remove(r);
            }

            Update();
        }

        public virtual void Update() {
        }

        public virtual void LateUpdate() {
        }

        public IEnumerator StartCoroutine(IEnumerator routine) {
            // Nothing stops the same routine being added twice; it would then advance twice per
            // call.
            coroutines.Add(routine);
            return routine;
        }

        public void StopAllCoroutines() {
            coroutines.Clear();
        }

        public void StopCoroutine(IEnumerator routine) {
            // Removes only the first entry, so a routine added twice keeps running.
            coroutines.Remove(routine);
        }
    }
}
