// Hle.Display is a stand-in (no window or renderer is rebuilt): it keeps the aspect the program
// asks for. Hardware.Controller is a replacement: the pad word the game reads.
namespace RecompOne.Runtime.Hle
{
    public static class Display
    {
        public static float SourceAspect = 4f / 3f;
        public static float OutputAspect = 4f / 3f;
    }
}

namespace RecompOne.Runtime.Hardware
{
    public static class Controller
    {
        /// <summary>The pad's buttons, active-low: 0xFFFF is nothing pressed.</summary>
        public static ushort State = 0xFFFF;
        /// <summary>Buttons forced pressed over <see cref="State"/> (bits set here read as pressed).</summary>
        public static ushort Forced;

        /// <summary>The pad word the game reads: State with the Forced bits pressed.</summary>
        public static ushort Buttons => (ushort)(State & ~Forced);
    }
}
