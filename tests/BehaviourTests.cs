/*
 * Checks the coroutine schedule of MonoBehaviour through a Recorder that logs each Update and each
 * coroutine step. Also checks Time's frame counter and clock against real sleeps.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace V.Tests {
    public class BehaviourTests {
        private class Recorder : MonoBehaviour {
            public List<string> log = new List<string>();

            public Recorder(GameObject g) : base(g) {
            }

            public override void Update() {
                log.Add("update");
            }

            public IEnumerator Steps(string label) {
                log.Add(label + "1");
                yield return null;
                log.Add(label + "2");
            }

            public IEnumerator Switch(IEnumerator other) {
                StopCoroutine(other);
                StartCoroutine(Steps("d"));
                yield return null;
            }
        }

        [Fact]
        public void CoroutinesStepOncePerMasterUpdateBeforeUpdateUntilStopped() {
            var recorder = new Recorder(new GameObject("recorder"));
            Assert.Contains(recorder, VEngineCommon.behaviors);
            recorder.StartCoroutine(recorder.Steps("a"));
            var b = recorder.StartCoroutine(recorder.Steps("b"));

            recorder.MasterUpdate();
            // b has already logged b1, so stopping it drops b2 while a goes on to a2.
            recorder.StopCoroutine(b);
            recorder.MasterUpdate();
            recorder.MasterUpdate();
            recorder.StartCoroutine(recorder.Steps("c"));
            // Stopped before any MasterUpdate, c never logs c1, which shows that StartCoroutine
            // does not take a step at once.
            recorder.StopAllCoroutines();
            recorder.MasterUpdate();
            var e = recorder.Steps("e");
            // Switch was started first, so it runs first in the next MasterUpdate and stops e
            // before e takes a step. d, started during that step, first runs one MasterUpdate
            // later.
            recorder.StartCoroutine(recorder.Switch(e));
            recorder.StartCoroutine(e);
            recorder.MasterUpdate();
            recorder.MasterUpdate();
            recorder.MasterUpdate();

            Assert.Equal(new[] { "a1", "b1", "update", "a2", "update", "update", "update", "update", "d1", "update", "d2", "update" }, recorder.log);
        }

        [Fact]
        public void TimeCountsFramesAndMeasuresTheFirstFrameFromStart() {
            Time.Start();
            Thread.Sleep(50);
            Time.Update();
            Thread.Sleep(20);
            Time.Update();
            Assert.Equal(2, Time.frameCount);
            // deltaTime covers only the roughly 20 ms second frame, with a loose lower bound,
            // while time spans both frames.
            Assert.True(Time.deltaTime >= 0.015f && Time.deltaTime < Time.time);

            // A fresh Start resets the count. The first Update measures from Start, so deltaTime
            // equals time.
            Time.Start();
            Time.Update();
            Assert.Equal(1, Time.frameCount);
            Assert.Equal(Time.time, Time.deltaTime);
        }
    }
}
