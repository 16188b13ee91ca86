/*
 * Forwards single-precision math calls straight to System.MathF. Angles come back in radians, and
 * Asin or Acos give NaN outside [-1, 1].
 */
namespace V
{
    //
    // Summary:
    //     ///
    //     A collection of common math functions on floats.
    //     ///
    public struct Mathf
    {
        public static float Atan2(float y, float x)
        {
            return System.MathF.Atan2(y, x);
        }

        public static float Asin(float f)
        {
            return System.MathF.Asin(f);
        }

        public static float Acos(float f)
        {
            return System.MathF.Acos(f);
        }

        public static float Min(float a, float b)
        {
            return System.MathF.Min(a, b);
        }

        public static float Abs(float f)
        {
            return System.MathF.Abs(f);
        }
    }
}
