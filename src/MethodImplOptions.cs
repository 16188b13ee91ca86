/*
 * Mirrors a subset of System.Runtime.CompilerServices.MethodImplOptions, and each member takes the
 * framework's own value, so casting between the two enums keeps the meaning of each member.
 */
namespace V
{
    public enum MethodImplOptions
    {
        Unmanaged = System.Runtime.CompilerServices.MethodImplOptions.Unmanaged,
        ForwardRef = System.Runtime.CompilerServices.MethodImplOptions.ForwardRef,
        InternalCall = System.Runtime.CompilerServices.MethodImplOptions.InternalCall,
        NoInlining = System.Runtime.CompilerServices.MethodImplOptions.NoInlining,
        NoOptimization = System.Runtime.CompilerServices.MethodImplOptions.NoOptimization,
        PreserveSig = System.Runtime.CompilerServices.MethodImplOptions.PreserveSig,
        Synchronized = System.Runtime.CompilerServices.MethodImplOptions.Synchronized
    }
}
