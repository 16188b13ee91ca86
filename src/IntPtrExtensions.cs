/*
 * Converts a pointer-sized value to int by way of its 64-bit value.
 */
using System;
namespace V
{
    internal static class IntPtrExtensions
    {
        public static int CastToInt32(this IntPtr intPtr)
        {
            return (int)intPtr.ToInt64();
        }
    }
}
