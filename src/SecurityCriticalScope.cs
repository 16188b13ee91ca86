/*
 * Mirrors System.Security.SecurityCriticalScope, with each member taking the framework's value.
 */
namespace V
{
    public enum SecurityCriticalScope
    {
        Explicit = System.Security.SecurityCriticalScope.Explicit,
        Everything = System.Security.SecurityCriticalScope.Everything,
    }
}
