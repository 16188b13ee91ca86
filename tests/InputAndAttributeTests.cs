/*
 * Checks three small helpers. The first maps characters to key codes for a key handler. The second
 * is the value equality of DefaultValueAttribute and the values stored by the MethodImpl and
 * TypeInferenceRule attributes. The third is which console stream Debug writes to.
 */
using System;
using System.IO;
using Xunit;

namespace V.Tests {
    public class InputAndAttributeTests {
        [Fact]
        public void TypedCharactersMapToKeyCodesForAKeyHandler() {
            bool shift;
            Assert.Equal(KeyCode.Minus, Util.CharToKeyCode('-', out shift));
            Assert.False(shift);
            // '_' is on the minus key and reports that shift is needed. An unmapped letter gives
            // null and clears shift.
            Assert.Equal(KeyCode.Minus, Util.CharToKeyCode('_', out shift));
            Assert.True(shift);
            Assert.Null(Util.CharToKeyCode('a', out shift));
            Assert.False(shift);

            string seen = null;
            OnKey onKey = (message, wParam, lParam) => seen = message + " " + wParam;
            onKey(WindowsMessage.WM_KEYDOWN, (int)KeyCode.Minus, 0);
            // The message prints by enum name and wParam as a plain number; 189 is 0xBD,
            // KeyCode.Minus.
            Assert.Equal("WM_KEYDOWN 189", seen);
        }

        [Fact]
        public void AttributesCompareAndReportTheirValues() {
            var gloss = new DefaultValueAttribute("0.5");
            Assert.Equal("0.5", gloss.Value);
            Assert.True(gloss.Equals(new DefaultValueAttribute("0.5")));
            Assert.Equal(gloss.GetHashCode(), new DefaultValueAttribute("0.5").GetHashCode());
            Assert.False(gloss.Equals(new DefaultValueAttribute("1")));
            Assert.False(gloss.Equals("0.5"));
            // Two null values compare equal, but null never equals a set value. A plain string is
            // not equal even with the same text.
            Assert.True(new DefaultValueAttribute(null).Equals(new DefaultValueAttribute(null)));
            Assert.False(new DefaultValueAttribute(null).Equals(gloss));

            // The short and enum constructors store the same MethodImplOptions value.
            Assert.Equal(MethodImplOptions.NoInlining, new MethodImplAttribute((short)MethodImplOptions.NoInlining).Value);
            Assert.Equal(MethodImplOptions.Synchronized, new MethodImplAttribute(MethodImplOptions.Synchronized).Value);
            Assert.Equal("TypeArg", new TypeInferenceRuleAttribute(TypeInferenceRules.TypeArg).ToString());
        }

        [Fact]
        public void DebugWritesLogsToStandardOutputAndErrorsToStandardError() {
            var output = new StringWriter();
            var error = new StringWriter();
            var oldOutput = Console.Out;
            var oldError = Console.Error;
            // The writers are restored in finally so that a failing call cannot leave later tests
            // writing into these buffers.
            Console.SetOut(output);
            Console.SetError(error);
            try {
                Debug.Log("loaded");
                Debug.LogError("failed");
                // Inverting an all-zero scale matrix is expected to print its message on standard
                // output, not standard error, and not to throw.
                Matrix4x4.Inverse(Matrix4x4.Scale(Vector3.zero));
            } finally {
                Console.SetOut(oldOutput);
                Console.SetError(oldError);
            }
            Assert.Equal("loaded" + Environment.NewLine + "Cannot invert matrix" + Environment.NewLine, output.ToString());
            Assert.Equal("failed" + Environment.NewLine, error.ToString());
        }
    }
}
