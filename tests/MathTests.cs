/*
 * Checks quaternion construction, composition, inversion, angles and equality, Euler round trips,
 * and matrix point mapping and inversion. Vectors are compared with TransformTests.Near to within
 * 0.001.
 */
using Xunit;

namespace V.Tests {
    public class MathTests {
        [Fact]
        public void QuaternionsComposeInvertAndCompare() {
            var yaw = Quaternion.AngleAxis(90, Vector3.up);

            Assert.True(yaw == Quaternion.Euler(0, 90, 0));
            Assert.True(yaw * Quaternion.Inverse(yaw) == Quaternion.identity);
            Assert.Equal(90f, Quaternion.Angle(Quaternion.identity, yaw), 0.01f);
            Assert.Equal(180f, Quaternion.Angle(Quaternion.identity, new Quaternion(1, 0, 0, 0)), 0.01f);
            // yaw*yaw*inverse(yaw) is a single 90° turn about up, which takes right (1,0,0) to
            // (0,0,-1).
            TransformTests.Near(new Vector3(0, 0, -1), yaw * yaw * Quaternion.Inverse(yaw) * Vector3.right);
            var flipped = new Quaternion(-yaw.x, -yaw.y, -yaw.z, -yaw.w);
            Assert.Equal(-1f, Quaternion.Dot(yaw, flipped), 0.0001f);
            // A negated quaternion is the same rotation with a dot product of -1, yet == and
            // Equals both treat it as different.
            Assert.True(yaw != flipped);
            Assert.False(yaw.Equals(flipped));
            Assert.True(yaw.Equals(Quaternion.AngleAxis(90, Vector3.up)));
        }

        [Theory]
        [InlineData(30, 0, 0)]
        [InlineData(0, 90, 0)]
        [InlineData(10, 20, 30)]
        public void EulerAnglesReadBackTheAnglesSet(float x, float y, float z) {
            TransformTests.Near(new Vector3(x, y, z), Quaternion.Euler(x, y, z).eulerAngles);
        }

        [Fact]
        public void MatricesMapPointsAndInvert() {
            var trs = Matrix4x4.TRS(new Vector3(1, 2, 3), Quaternion.Euler(0, 90, 0), new Vector3(2, 2, 2));

            // TRS scales, then rotates, then translates: right becomes (2,0,0), then (0,0,-2),
            // then (1,2,1).
            TransformTests.Near(new Vector3(1, 2, 1), trs.MultiplyPoint3x4(Vector3.right));
            TransformTests.Near(Vector3.right, trs.inverse.MultiplyPoint3x4(new Vector3(1, 2, 1)));
            // Inverting scale (0.5, 1/3, 0.25) gives scale (2,3,4), which maps one to (2,3,4).
            TransformTests.Near(new Vector3(2, 3, 4), Matrix4x4.Inverse(Matrix4x4.Scale(new Vector3(0.5f, 1f / 3, 0.25f))).MultiplyPoint3x4(Vector3.one));
            TransformTests.Near(Vector3.forward * 2, Matrix4x4.identity.MultiplyPoint3x4(Vector3.forward * 2));
        }
    }
}
