// Stand-in for InputSimulator (WindowsInput, WindowsInput.Native): sends no input.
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
        public void KeyPress(Native.VirtualKeyCode keyCode) { }
    }
}
