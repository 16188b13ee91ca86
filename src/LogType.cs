/*
 * Log message categories with implicit values from Error 0 to Exception 4.
 */
namespace V
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }
}
