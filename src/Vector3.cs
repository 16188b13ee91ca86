/*
 * Wraps a System.Numerics.Vector3 and exposes its components as x, y and z properties. Scale and
 * every operator work on the wrapped value and return a new wrapper, leaving both operands
 * unchanged.
 */
namespace V
{
    //
    // Summary:
    //     ///
    //     Representation of 3D vectors and points.
    //     ///
    public struct Vector3
    {
        /// <summary>
        /// The only state. A default value, as made by new Vector3() in the operators, is (0,0,0)
        /// until vec is assigned.
        /// </summary>
        internal System.Numerics.Vector3 vec;

        public float x
        {
            get
            {
                return vec.X;
            }
            set
            {
                vec.X = value;
            }
        }

        public float y
        {
            get
            {
                return vec.Y;
            }
            set
            {
                vec.Y = value;
            }
        }

        public float z
        {
            get
            {
                return vec.Z;
            }
            set
            {
                vec.Z = value;
            }
        }

        public Vector3(float x, float y, float z)
        {
            vec = new System.Numerics.Vector3(x, y, z);
        }

        /// <summary>
        /// Each of these static properties builds a fresh value on every read.
        /// </summary>
        public static Vector3 zero
        {
            get
            {
                return new Vector3(0f, 0f, 0f);
            }
        }

        public static Vector3 one
        {
            get
            {
                return new Vector3(1f, 1f, 1f);
            }
        }

        public static Vector3 right
        {
            get
            {
                return new Vector3(1f, 0f, 0f);
            }
        }

        public static Vector3 up
        {
            get
            {
                return new Vector3(0f, 1f, 0f);
            }
        }

        public static Vector3 forward
        {
            get
            {
                return new Vector3(0f, 0f, 1f);
            }
        }

        //
        // Summary:
        //     ///
        //     Multiplies two vectors component-wise.
        //     ///
        public static Vector3 Scale(Vector3 a, Vector3 b)
        {
            // Multiplies component by component through System.Numerics: Scale((1,2,3), (2,0,-1))
            // gives (2,0,-3).
            return new Vector3()
            {
                vec = a.vec * b.vec
            };
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3()
            {
                vec = a.vec + b.vec
            };
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3()
            {
                vec = a.vec - b.vec
            };
        }

        /// <summary>
        /// Scales each component by d. No float-first overload exists, so the scalar must be on the
        /// right, as in Vector3.forward * 2.
        /// </summary>
        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3()
            {
                vec = a.vec * d
            };
        }

        /// <summary>
        /// Uses System.Numerics formatting, which puts the components in angle brackets, such as
        /// &lt;0, 1, 0&gt;, with culture-dependent number formatting.
        /// </summary>
        public override string ToString()
        {
            return vec.ToString();
        }
    }
}
