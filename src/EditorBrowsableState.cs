/*
 * Editor visibility states as an enum with implicit values 0 to 2.
 */
namespace V
{
    public enum EditorBrowsableState
    {
        Always,
        Never,
        Advanced,
    }
}
