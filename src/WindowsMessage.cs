namespace V
{
    /// <summary>
    /// The window messages handed to OnKey, with their Windows values.
    /// </summary>
    public enum WindowsMessage
    {
        WM_KEYDOWN = 0x0100,
        WM_KEYUP = 0x0101,
        WM_CHAR = 0x0102,
    }
}
