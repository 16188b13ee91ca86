namespace V
{
    //
    // Summary:
    //     ///
    //     A standard 4x4 transformation matrix.
    //     ///
    [UsedByNativeCode]
    public struct Matrix4x4
    {
        private System.Numerics.Matrix4x4 mat;

        //
        // Summary:
        //     ///
        //     Calculates the inverse of the specified matrix.
        //     ///
        //
        // Parameters:
        //   m:
        //     The input matrix.
        //
        // Returns:
        //     ///
        //     The inverted matrix.
        //     ///
        public static Matrix4x4 Inverse(Matrix4x4 m)
        {
            Matrix4x4 output = new Matrix4x4();
            // When the matrix is singular, Invert fills the output with NaN and returns false; the
            // result is still returned after logging.
            if (!System.Numerics.Matrix4x4.Invert(m.mat, out output.mat))
            {
                Debug.Log("Cannot invert matrix");
            }
            return output;
        }
        //
        // Summary:
        //     ///
        //     Returns the inverse of this matrix (Read Only).
        //     ///
        public Matrix4x4 inverse
        {
            get
            {
                return Inverse(this);
            }
        }

        //
        // Summary:
        //     ///
        //     Transforms a position by this matrix (generic).
        //     ///
        public Vector3 MultiplyPoint3x4(Vector3 v)
        {
            // Transform applies the full matrix with w = 1, so translation is included.
            return new Vector3()
            {
                vec = System.Numerics.Vector3.Transform(v.vec, mat)
            };
        }

        //
        // Summary:
        //     ///
        //     Creates a scaling matrix.
        //     ///
        //
        // Parameters:
        //   v:
        //     The scale to apply.
        public static Matrix4x4 Scale(Vector3 v)
        {
            return new Matrix4x4()
            {
                mat = System.Numerics.Matrix4x4.CreateScale(v.vec)
            };
        }

        //
        // Summary:
        //     ///
        //     The identity matrix (Read Only).
        //     ///
        public static Matrix4x4 identity
        {
            get
            {
                return new Matrix4x4()
                {
                    mat = System.Numerics.Matrix4x4.Identity
                };
            }
        }

        //
        // Summary:
        //     ///
        //     Returns a matrix with the given translation, rotation and scale components.
        //     ///
        //
        // Parameters:
        //   pos:
        //     The translation to use.
        //
        //   q:
        //     The rotation to use.
        //
        //   s:
        //     The scaling to use.
        //
        //
        // Returns:
        //     ///
        //     The resulting transformation matrix.
        //     ///
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            // System.Numerics uses row vectors, so this order applies scale first, then rotation,
            // then translation.
            return new Matrix4x4()
            {
                mat = System.Numerics.Matrix4x4.CreateScale(s.vec) * System.Numerics.Matrix4x4.CreateFromQuaternion(q.quat) * System.Numerics.Matrix4x4.CreateTranslation(pos.vec)
            };
        }
    }
}
