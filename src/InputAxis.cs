/*
 * Data record for one input axis: previous and current values, axis or key bindings, and deadLevel
 * defaulting to 0.2.
 */
namespace V
{
    internal class InputAxis
    {
        public string name;
        public float lastValue;
        public float currentValue;
        public InputAxisType type;
        public InputAxisAxis axis;
        public InputAxisAxis negAxis;
        public KeyCode posKey;
        public KeyCode negKey;
        public float deadLevel = 0.2f;
    }


}
