// Stand-in for InputSimulator (WindowsInput, WindowsInput.Native): sends nothing, records each key it is asked to press.
using System.Collections.Generic;

namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        ESCAPE = 0x1B,
    }
}

namespace WindowsInput
{
    public partial class InputSimulator
    {
        public KeyboardSimulator Keyboard { get; } = new KeyboardSimulator();
    }

    public partial class KeyboardSimulator
    {
        /// <summary>Every key pressed through any simulator, in order.</summary>
        public static List<Native.VirtualKeyCode> Pressed { get; } = new List<Native.VirtualKeyCode>();

        public void KeyPress(Native.VirtualKeyCode keyCode) => Pressed.Add(keyCode);
    }
}
