/*
 * Checks the scene model. Components are found on and around the object they were made with, and
 * enable toggles fire only on a change. Child searches go depth first and skip inactive branches
 * unless asked. The registry finds components by type, and Instantiate copies objects, components,
 * materials and hierarchies while keeping world poses. Parallel runs are turned off for the
 * assembly, because tests share global lists such as VEngineCommon.renderers, whose counts would
 * shift if another test added to them meanwhile.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace V.Tests {
    public class SceneTests {
        /// <summary>
        /// Counts OnEnable and OnDisable calls, so tests can see when the enabled flag really
        /// changes.
        /// </summary>
        private class Probe : Component {
            public int enables;
            public int disables;

            public Probe(GameObject g) : base(g) {
            }

            protected override void OnEnable() {
                enables++;
            }

            protected override void OnDisable() {
                disables++;
            }
        }

        [Fact]
        public void ComponentsAreFoundOnTheObjectTheyWereMadeWith() {
            var ship = new GameObject("Ship");
            var renderer = new MeshRenderer(ship);
            var probe = new Probe(ship);

            Assert.Same(ship.transform, ship.GetComponent<Transform>());
            Assert.Same(renderer, ship.GetComponent<MeshRenderer>());
            // Lookup matches any instance of the requested type, so asking for the base Renderer
            // returns the MeshRenderer.
            Assert.Same(renderer, probe.GetComponent(typeof(Renderer)));
            Assert.Null(ship.GetComponent<MeshFilter>());
            Assert.Equal("Ship", renderer.name);
            Assert.Same(ship, renderer.gameObject);
            Assert.Same(ship.transform, renderer.transform);

            probe.enabled = false;
            // A second false changes nothing and must not fire OnDisable again, so each counter
            // ends at one.
            probe.enabled = false;
            probe.enabled = true;
            Assert.Equal(1, probe.disables);
            Assert.Equal(1, probe.enables);
        }

        [Fact]
        public void ChildLookupsGoDepthFirstAndSkipInactiveObjectsUnlessAsked() {
            var root = new GameObject("root");
            var hidden = new GameObject("hidden");
            var deep = new GameObject("deep");
            var shown = new GameObject("shown");
            hidden.transform.SetParent(root.transform);
            deep.transform.SetParent(hidden.transform);
            shown.transform.SetParent(root.transform);
            var deepRenderer = new MeshRenderer(deep);
            var shownRenderer = new MeshRenderer(shown);
            // Deactivating hidden also hides deep, since the whole subtree of an inactive object
            // is skipped.
            hidden.SetActive(false);

            Assert.False(hidden.activeSelf);
            Assert.Same(shownRenderer, root.transform.GetComponentInChildren<MeshRenderer>());
            // With inactive objects included, the walk enters hidden first because it was parented
            // before shown, so deep's renderer comes first.
            Assert.Same(deepRenderer, root.GetComponentInChildren(typeof(MeshRenderer), true));
            Assert.Equal(new[] { shownRenderer }, root.GetComponentsInChildren<MeshRenderer>(false));
            Assert.Equal(new Component[] { deepRenderer, shownRenderer }, root.transform.GetComponentsInChildren(typeof(Renderer), true));
            // The upward search ignores active flags, so deep's renderer is found even under the
            // inactive hidden.
            Assert.Same(deepRenderer, deep.transform.GetComponentInParent<Renderer>());
            var leaf = new GameObject("leaf");
            leaf.transform.SetParent(shown.transform);
            Assert.Same(shownRenderer, leaf.transform.GetComponentInParent<MeshRenderer>());
            // Neither hidden nor root has a renderer, so the search runs past the top and returns
            // null.
            Assert.Null(hidden.transform.GetComponentInParent<Renderer>());

            root.SetActive(false);
            Assert.Empty(root.GetComponentsInChildren(typeof(MeshRenderer), false));
        }

        [Fact]
        public void RegistryFindsObjectsByTypeAndInstantiateCopies() {
            var probe = new Probe(new GameObject("probed"));

            Assert.Contains(probe, Object.FindObjectsOfType<Probe>());
            Assert.Contains(probe, Object.FindObjectsOfType(typeof(Probe)));
            Assert.IsType<Probe>(Object.FindObjectOfType<Probe>());
            Assert.IsType<Probe>(Object.FindObjectOfType(typeof(Probe)));
            Assert.Null(Object.FindObjectOfType(typeof(Random)));
            Assert.Equal("probed", Object.Instantiate((Object)probe.gameObject).name);
            Assert.NotSame(probe.gameObject, Assert.IsType<GameObject>(Object.Instantiate(probe.gameObject)));
            probe.enables = 3;
            // The copy carries enables = 3 over, so public fields are copied and no enable call
            // raises the count during copying.
            var copied = Object.Instantiate(probe);
            Assert.NotSame(probe, copied);
            Assert.Equal("probed", copied.name);
            Assert.Equal(3, copied.enables);
            var material = new Material((Shader)null);
            material.renderQueue = 2500;
            Assert.Equal(2500, Object.Instantiate(material).renderQueue);
        }

        [Fact]
        public void InstantiateCopiesAHierarchyKeepingEachWorldPose() {
            var root = new GameObject("root");
            var parent = new GameObject("parent");
            parent.transform.position = new Vector3(10, 0, 0);
            parent.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
            var child = new GameObject("child");
            child.transform.SetParent(parent.transform, false);
            child.transform.localPosition = new Vector3(0, 0, 2);
            var renderer = new MeshRenderer(child);
            renderer.mesh = new Mesh(new IntPtr(7), IntPtr.Zero, 3);
            // The count taken before copying lets the test check that exactly one renderer, the
            // child's copy, was added.
            var renderers = VEngineCommon.renderers.Count;

            var copy = Object.Instantiate(parent, root);

            Assert.Equal("parent", copy.name);
            Assert.Same(root.transform, copy.transform.parent);
            TransformTests.Near(new Vector3(10, 0, 0), copy.transform.position);
            Assert.Equal(1, copy.transform.childCount);
            // Index 1 is the child: the search lists the copy's own Transform first, then its
            // children depth first.
            var copiedChild = copy.transform.GetComponentsInChildren<Transform>()[1];
            // The local offset (0,0,2) survives copying. Under a parent at (10,0,0) turned 90°
            // about up, the world position is (12,0,0), the same as the original's.
            TransformTests.Near(new Vector3(0, 0, 2), copiedChild.localPosition);
            TransformTests.Near(child.transform.position, copiedChild.position);
            var copiedRenderer = copiedChild.GetComponent<MeshRenderer>();
            Assert.NotSame(renderer, copiedRenderer);
            Assert.Same(renderer.mesh, copiedRenderer.mesh);
            Assert.Equal(renderers + 1, VEngineCommon.renderers.Count);
            Assert.Contains(copiedRenderer, VEngineCommon.renderers);
        }
    }
}
