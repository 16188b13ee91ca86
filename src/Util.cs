/*
 * Maps a character to the key that produces it, and the shift output flags when Shift is also
 * needed.
 */
namespace V
{
    public class Util
    {
        public static KeyCode? CharToKeyCode(char character, out bool shift)
        {
            shift = false;
            switch (character)
            {
                case '-':
                    return KeyCode.Minus;
                case '_':
                    shift = true;
                    return KeyCode.Minus;
            }
            // Any other character gives null, with shift left false.
            return null;
        }
    }
}
