/*
 * Sets whether a message send requires a receiver; RequireReceiver is the zero default.
 */
namespace V
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }
}
