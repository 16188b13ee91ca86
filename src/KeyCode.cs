namespace V
{
    /// <summary>
    /// Values are Windows' virtual-key codes, since OnKey hands on a key message's wParam.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Minus = 0xBD,
    }
}
