namespace V
{
    //
    // Summary:
    //     ///
    //     Quaternions are used to represent rotations.
    //     ///
    [UsedByNativeCode]
    public struct Quaternion
    {
        internal System.Numerics.Quaternion quat;
        //
        // Summary:
        //     ///
        //     X component of the Quaternion. Don't modify this directly unless you know quaternions
        //     inside out.
        //     ///
        public float x
        {
            get
            {
                return quat.X;
            }
            set
            {
                quat.X = value;
            }
        }

        //
        // Summary:
        //     ///
        //     Y component of the Quaternion. Don't modify this directly unless you know quaternions
        //     inside out.
        //     ///
        public float y
        {
            get
            {
                return quat.Y;
            }
            set
            {
                quat.Y = value;
            }
        }

        //
        // Summary:
        //     ///
        //     Z component of the Quaternion. Don't modify this directly unless you know quaternions
        //     inside out.
        //     ///
        public float z
        {
            get
            {
                return quat.Z;
            }
            set
            {
                quat.Z = value;
            }
        }

        //
        // Summary:
        //     ///
        //     W component of the Quaternion. Do not directly modify quaternions.
        //     ///
        public float w
        {
            get
            {
                return quat.W;
            }
            set
            {
                quat.W = value;
            }
        }

        public Quaternion(float x, float y, float z, float w)
        {
            quat = new System.Numerics.Quaternion(x, y, z, w);
        }

        //
        // Summary:
        //     ///
        //     The identity rotation (Read Only).
        //     ///
        public static Quaternion identity
        {
            get
            {
                return new Quaternion(0f, 0f, 0f, 1f);
            }
        }

        //
        // Summary:
        //     ///
        //     The dot product between two rotations.
        //     ///
        public static float Dot(Quaternion a, Quaternion b)
        {
            return System.Numerics.Quaternion.Dot(a.quat, b.quat);
        }

        //
        // Summary:
        //     ///
        //     Returns or sets the euler angle representation of the rotation.
        //     ///
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 angles = Vector3.zero;
                float sqx = quat.X * quat.X;
                float sqy = quat.Y * quat.Y;
                float sqz = quat.Z * quat.Z;
                // W is the scalar part, and the angles undo the setter's yaw (y), pitch (x), roll (z).
                // Asin is undefined outside [-1, 1]; rounding on non-unit quaternions can push the
                // argument past that and yield NaN.
                angles.x = Mathf.Asin(2f * (quat.W * quat.X - quat.Y * quat.Z));
                angles.y = Mathf.Atan2(2f * (quat.W * quat.Y + quat.X * quat.Z), 1 - 2f * (sqx + sqy));
                angles.z = Mathf.Atan2(2f * (quat.W * quat.Z + quat.X * quat.Y), 1 - 2f * (sqx + sqz));
                // 57.29578 is 180/pi, so pi/2 radians comes out as 90 degrees.
                return angles * 57.29578f; // Rad2Deg
            }
            set
            {
                // Input is in degrees; 0.01745329 is pi/180. Yaw comes from y, pitch from x and
                // roll from z, e.g. (90, 0, 0) gives a 90 degree pitch.
                quat = System.Numerics.Quaternion.CreateFromYawPitchRoll(value.y * 0.01745329f, value.x * 0.01745329f, value.z * 0.01745329f);
            }
        }

        //
        // Summary:
        //     ///
        //     Creates a rotation which rotates angle degrees around axis.
        //     ///
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            // Angle is in degrees; the axis is expected to be unit length for a unit result.
            return new Quaternion()
            {
                quat = System.Numerics.Quaternion.CreateFromAxisAngle(axis.vec, angle * 0.01745329f)
            };
        }

        //
        // Summary:
        //     ///
        //     Returns the Inverse of a rotation.
        //     ///
        //
        // Parameters:
        //   rotation:
        //     The rotation to invert.
        //
        // Returns:
        //     ///
        //     The rotation Inversed.
        //     ///
        public static Quaternion Inverse(Quaternion rotation)
        {
            return new Quaternion()
            {
                quat = System.Numerics.Quaternion.Inverse(rotation.quat)
            };
        }


        //
        // Summary:
        //     ///
        //     Returns the angle in degrees between two rotations @a and  @b.
        //     ///
        public static float Angle(Quaternion a, Quaternion b)
        {
            // Abs treats q and -q as the same rotation, and Min keeps rounding above 1 from making
            // Acos return NaN. Identical rotations give 0; a dot of 0 gives 180 degrees.
            return Mathf.Acos(Mathf.Min(Mathf.Abs(Dot(a, b)), 1f)) * 2f * 57.29578f;
        }

        //
        // Summary:
        //     ///
        //     Creates a rotation which rotates using the given euler angles (in degrees).
        //     ///
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion()
            {
                eulerAngles = new Vector3(x, y, z)
            };
        }
        //
        // Summary:
        //     ///
        //     Creates a rotation which rotates using the given vector of 3 euler angles (in
        //     degrees).
        //     ///
        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion()
            {
                eulerAngles = euler
            };
        }

        public override int GetHashCode()
        {
            return quat.GetHashCode();
        }

        public override bool Equals(object other)
        {
            if (!(other is Quaternion))
            {
                return false;
            }
            Quaternion b = (Quaternion)other;
            // Equals compares components exactly, unlike the == operator below, so q and -q are
            // unequal here.
            return quat == b.quat;
        }
        public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
        {
            return new Quaternion()
            {
                quat = lhs.quat * rhs.quat
            };
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return new Vector3()
            {
                vec = System.Numerics.Vector3.Transform(point.vec, rotation.quat)
            };
        }

        public static bool operator ==(Quaternion lhs, Quaternion rhs)
        {
            // Equal when the dot product is near 1, which assumes unit quaternions; q and -q
            // compare unequal since their dot is -1.
            return System.Numerics.Quaternion.Dot(lhs.quat, rhs.quat) > 0.999999f;
        }
        public static bool operator !=(Quaternion lhs, Quaternion rhs)
        {
            // Kept as the exact complement of == so that exactly one of the two holds.
            return System.Numerics.Quaternion.Dot(lhs.quat, rhs.quat) <= 0.999999f;
        }

        public override string ToString()
        {
            return quat.ToString();
        }
        //
        // Summary:
        //     ///
        //     A small value under which angle should be considered small.
        //     ///
        public const float kEpsilon = 1E-06f;
    }
}
