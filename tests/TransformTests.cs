/*
 * Checks Transform parenting. World values follow the parent's position, rotation and scale, and
 * re-parenting keeps the world pose unless told to keep local values. TransformPoint and
 * InverseTransformPoint match positions built through the hierarchy. Near compares vectors per
 * component to within 0.001.
 */
using Xunit;

namespace V.Tests {
    public class TransformTests {
        internal static void Near(Vector3 expected, Vector3 actual) {
            Assert.Equal(expected.x, actual.x, 0.001f);
            Assert.Equal(expected.y, actual.y, 0.001f);
            Assert.Equal(expected.z, actual.z, 0.001f);
        }

        [Fact]
        public void WorldValuesFollowTheParentAndSetParentKeepsTheWorldPose() {
            var parent = new GameObject("parent").transform;
            parent.position = new Vector3(10, 0, 0);
            parent.localEulerAngles = new Vector3(0, 90, 0);
            parent.localScale = new Vector3(2, 2, 2);
            var child = new GameObject("child").transform;
            child.position = new Vector3(10, 0, -4);

            // Assigning parent keeps the world pose. With the parent at (10,0,0), turned 90° and
            // scaled 2, the child's world (10,0,-4) becomes local (2,0,0), and its local scale
            // becomes 0.5.
            child.parent = parent;

            Assert.Same(parent, child.parent);
            Assert.Equal(1, parent.childCount);
            foreach (Transform each in parent) {
                Assert.Same(child, each);
            }
            Near(new Vector3(10, 0, -4), child.position);
            Near(new Vector3(2, 0, 0), child.localPosition);
            Near(new Vector3(0.5f, 0.5f, 0.5f), child.localScale);
            Near(Vector3.one, child.lossyScale);
            Near(new Vector3(0, 0, -1), parent.right);
            Near(Vector3.up, parent.up);
            Near(new Vector3(1, 0, 0), parent.forward);
            Near(new Vector3(0, 90, 0), parent.localEulerAngles);

            parent.position = new Vector3(0, 5, 0);
            Near(new Vector3(0, 5, -4), child.position);
            // Resetting the parent's rotation swings the child round. Local (2,0,0) times scale 2,
            // plus (0,5,0), gives (4,5,0), and the child's world rotation becomes -90° about y.
            parent.localRotation = Quaternion.identity;
            Near(new Vector3(4, 5, 0), child.position);
            Assert.True(Quaternion.Euler(0, -90, 0) == child.rotation);

            // Unparenting keeps the world pose, so localScale returns to one once the parent's
            // scale of 2 no longer applies.
            child.UnParent();
            Assert.Null(child.parent);
            Assert.Equal(0, parent.childCount);
            Near(new Vector3(4, 5, 0), child.position);
            Near(Vector3.one, child.localScale);
        }

        [Fact]
        public void KeepingLocalValuesRefreshesTheTransformsOwnWorldValues() {
            var a = new GameObject("a").transform;
            var b = new GameObject("b").transform;
            b.localPosition = new Vector3(1, 0, 0);
            Near(new Vector3(1, 0, 0), b.position);
            a.position = new Vector3(5, 0, 0);

            // With false, b keeps local (1,0,0), so under a at (5,0,0) it sits at (6,0,0).
            // Unparenting the same way brings it back to (1,0,0).
            b.SetParent(a, false);
            Near(new Vector3(6, 0, 0), b.position);

            b.UnParent(false);
            Near(new Vector3(1, 0, 0), b.position);
        }

        [Fact]
        public void TransformPointMatchesAChildsWorldPositionUnderScaledParents() {
            var root = new GameObject("root").transform;
            root.localScale = new Vector3(3, 3, 3);
            var p = new GameObject("p").transform;
            p.SetParent(root, false);
            p.localPosition = new Vector3(1, 0, 0);
            p.localScale = new Vector3(2, 2, 2);
            var child = new GameObject("child").transform;
            child.SetParent(p, false);
            child.localPosition = new Vector3(1, 0, 0);

            // Offsets compound through the scales: the child's 1 times p's scale 2 is 2, plus p's
            // offset 1 is 3, and times the root's scale 3 is 9.
            Near(new Vector3(9, 0, 0), child.position);
            Near(child.position, p.TransformPoint(new Vector3(1, 0, 0)));
            Near(new Vector3(1, 0, 0), p.InverseTransformPoint(new Vector3(9, 0, 0)));
        }
    }
}
