/*
 * Callback for a key event that receives a window message and its two integer parameters.
 */
namespace V
{
    public delegate void OnKey(WindowsMessage message, int wParam, int lParam);
}
