/*
 * Callback that takes no arguments and returns nothing.
 */
namespace V
{
    public delegate void OnMouse();
}
