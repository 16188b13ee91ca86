/*
 * Internal input enums: the device kind an axis reads from, and which gamepad button, stick axis
 * or trigger it names.
 */
namespace V
{
    internal enum InputAxisType
    {
        Keyboard,
        Mouse,
        Joystick,
    }

    internal enum InputAxisAxis
    {
        /// <summary>
        /// NONE is pinned to zero, so a default-initialised value means no axis, and later members
        /// count up from 1.
        /// </summary>
        NONE = 0,
        A_BUTTON,
        B_BUTTON,
        X_BUTTON,
        Y_BUTTON,
        DPAD_UP,
        DPAD_DOWN,
        DPAD_LEFT,
        DPAD_RIGHT,
        START,
        BACK,
        LEFT_THUMB,
        RIGHT_THUMB,
        LEFT_SHOULDER,
        RIGHT_SHOULDER,
        L_STICK_X,
        L_STICK_Y,
        R_STICK_X,
        R_STICK_Y,
        LEFT_TRIGGER,
        RIGHT_TRIGGER,
        LEFT_INDEX_TRIGGER,
        RIGHT_INDEX_TRIGGER,
        LEFT_GRIP_TRIGGER,
        RIGHT_GRIP_TRIGGER,
    }
}
