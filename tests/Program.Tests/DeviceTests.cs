/*
 * These tests drive the console's GPU, interrupt and pad code through the game's recompiled
 * wrappers. Each test sets argument registers A0 to A3 on a fresh context and reads results back
 * from RAM or from LibGpu.Vram. VRAM is one static array shared by all tests, so the image tests
 * first fill it with a known pattern, clone it, and then compare every pixel against that clone.
 * The VSync test registers dispatch tables with the static Dispatcher so that a callback address
 * given to the game resolves to a C# lambda. The pad test starts an input script through
 * reflection and polls PadGetState until the expected buttons appear.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Hardware;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using Xunit;

namespace Program.Tests
{
    /// <summary>The console devices, reached through the game's own wrappers where it has them.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// These are scratch RAM addresses: a rectangle of four 16-bit fields (x, y, w, h at +0,
        /// +2, +4, +6), source pixels, and a readback buffer far enough away not to overlap 15
        /// pixels of 2 bytes.
        /// </summary>
        const uint Rect = 0x80100000, Pixels = 0x80100100, Back = 0x80100800;

        static (PSMemory, CpuContext) NewConsole() => (new PSMemory(0), new CpuContext { SP = 0x801FFF00 });

        static void WriteRect(IMemory m, short x, short y, short w, short h)
        {
            m.WriteU16(Rect, (ushort)x); m.WriteU16(Rect + 2, (ushort)y);
            m.WriteU16(Rect + 4, (ushort)w); m.WriteU16(Rect + 6, (ushort)h);
        }

        /// <summary>
        /// Pattern(i) is 0x1000 + 37·i truncated to 16 bits; for example, Pattern(14) is 0x1000 +
        /// 518 = 0x1206. Neighbouring pixels get different values, so a pixel taken from the wrong
        /// place shows up.
        /// </summary>
        static ushort Pattern(int i) => (ushort)(0x1000 + i * 37);

        /// <summary>
        /// Index i is y·VramWidth + x, the same row-major layout that AssertOnlyRectChanged reads.
        /// </summary>
        static void FillVram()
        {
            for (int i = 0; i < LibGpu.Vram.Length; i++) LibGpu.Vram[i] = Pattern(i);
        }

        /// <summary>Each VRAM pixel is <paramref name="inside"/>(x, y) in the rectangle and as it was elsewhere.</summary>
        static void AssertOnlyRectChanged(ushort[] before, int rx, int ry, int rw, int rh, Func<int, int, ushort> inside)
        {
            // Checks every VRAM pixel and fails at the first mismatch, naming its coordinates. The
            // inside callback receives absolute VRAM coordinates.
            for (int y = 0; y < LibGpu.VramHeight; y++)
                for (int x = 0; x < LibGpu.VramWidth; x++)
                {
                    // The rectangle is half-open: x = rx + rw and y = ry + rh are outside it.
                    bool inRect = x >= rx && x < rx + rw && y >= ry && y < ry + rh;
                    ushort want = inRect ? inside(x, y) : before[y * LibGpu.VramWidth + x];
                    if (LibGpu.Vram[y * LibGpu.VramWidth + x] != want)
                        Assert.Fail($"pixel ({x},{y}) is 0x{LibGpu.Vram[y * LibGpu.VramWidth + x]:X4}, not 0x{want:X4}");
                }
        }

        [Fact]
        public void LoadImage_then_StoreImage_gives_back_the_same_pixels()
        {
            var (m, c) = NewConsole();
            WriteRect(m, 300, 200, 5, 3);
            // The 15 source pixels are laid out row by row for the 5×3 rectangle, so pixel i
            // belongs at column i % 5 and row i / 5.
            for (uint i = 0; i < 15; i++) m.WriteU16(Pixels + 2 * i, Pattern((int)i));

            c.A0 = Rect; c.A1 = Pixels;
            nfs4_main.LoadImage_main(c, m);
            c.A0 = Rect; c.A1 = Back;
            nfs4_main.StoreImage_main(c, m);

            for (uint i = 0; i < 15; i++) Assert.Equal(Pattern((int)i), m.ReadU16(Back + 2 * i));
            Assert.Equal(Pattern(0), LibGpu.Vram[200 * LibGpu.VramWidth + 300]);
            // The last pixel, i = 14, is row 2, column 4, which is VRAM (304, 202).
            Assert.Equal(Pattern(14), LibGpu.Vram[202 * LibGpu.VramWidth + 304]);
        }

        [Fact]
        public void MoveImage_copies_the_rectangle_and_changes_nothing_else()
        {
            var (m, c) = NewConsole();
            FillVram();
            var before = (ushort[])LibGpu.Vram.Clone();
            WriteRect(m, 10, 20, 4, 2);

            // A1 and A2 give the destination x and y; the rectangle at A0 is the source.
            c.A0 = Rect; c.A1 = 500; c.A2 = 300;
            nfs4_main.MoveImage_main(c, m);

            // A destination pixel (x, y) comes from (x − 500 + 10, y − 300 + 20); for example,
            // (503, 301) reads (13, 21). Source and destination do not overlap, so the clone still
            // holds the source pixels.
            AssertOnlyRectChanged(before, 500, 300, 4, 2, (x, y) => before[(y - 300 + 20) * LibGpu.VramWidth + (x - 500 + 10)]);
        }

        [Fact]
        public void ClearImage_fills_the_rectangle_with_the_colour_and_changes_nothing_else()
        {
            var (m, c) = NewConsole();
            FillVram();
            var before = (ushort[])LibGpu.Vram.Clone();
            WriteRect(m, 64, 32, 8, 4);

            // The colour is red, green and blue in A1 to A3 as 8-bit values. Dropping the low
            // three bits gives 31, 0 and 16, and blue 16 << 10 = 0x4000 plus red 31 gives 0x401F.
            c.A0 = Rect; c.A1 = 255; c.A2 = 0; c.A3 = 128;
            nfs4_main.ClearImage_main(c, m);

            // 15-bit colour: red 31, green 0, blue 16.
            AssertOnlyRectChanged(before, 64, 32, 8, 4, (x, y) => 0x401F);
        }

        /// <summary>One function at one address, for a callback the game is given.</summary>
        sealed class OneFunction : IOverlay
        {
            /// <summary>
            /// Base is the address itself and Size is 4, so the overlay covers exactly the one
            /// callback address.
            /// </summary>
            public OneFunction(uint address, Action<CpuContext, IMemory> function)
            {
                Base = address;
                Functions = new Dictionary<uint, Action<CpuContext, IMemory>> { [address] = function };
            }
            public string Name => "test-callback";
            public int LbaStart => -1;
            public uint Base { get; }
            public uint Size => 4;
            public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
        }

        [Fact]
        public void VSync_n_returns_after_n_blanks_and_runs_the_callback_set_through_VSyncCallback()
        {
            const uint Callback = 0x80180000;
            int calls = 0;
            // The Dispatcher is static, so the test starts from a reset table and registers the
            // main table before the callback overlay.
            Dispatcher.Reset();
            Dispatcher.Register("main", new MainDispatchTable());
            Dispatcher.Load("main");
            Dispatcher.Register("test-callback", new OneFunction(Callback, (_, _) => calls++));
            Dispatcher.Load("test-callback");
            var (m, c) = NewConsole();
            // The main executable's image as the start copies it: its interrupt module's table, ports
            // and the code after the setjmp that the BIOS's custom exit resumes in.
            TestDisc.MainExecutable().AsSpan(0x800).CopyTo(m.RamSpan(0x801D0000, 0x7000));

            // The callback is installed after the reset call, so the callback set through
            // VSyncCallback stays in place for the counted wait.
            nfs4_main.ResetCallback_main(c, m);
            c.A0 = Callback;
            nfs4_main.VSyncCallback_main(c, m);
            c.A0 = 0;
            nfs4_main.VSync_main(c, m);
            // The starting count is taken after the first VSync call, so only the blanks during
            // VSync(3) are counted. The test asks for at least three, not exactly three.
            long start = Interrupts.VBlanks;
            c.A0 = 3;
            nfs4_main.VSync_main(c, m);

            Assert.True(Interrupts.VBlanks - start >= 3, $"returned after {Interrupts.VBlanks - start} blanks");
            Assert.True(calls > 0, "the VSync callback never ran");
        }

        /// <summary>
        /// ScriptedInput is looked up by name in the game's assembly and its Start method is
        /// invoked through reflection. Any exception from Start therefore arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void StartScript(string script) =>
            typeof(nfs4_main).Assembly.GetType("ScriptedInput", true).GetMethod("Start").Invoke(null, new object[] { script });

        [Fact]
        public void A_scripted_press_shows_in_the_pad_buffer_then_goes()
        {
            // The second pad buffer starts 34 bytes after the first.
            const uint Pad1 = 0x8013FBF8, Pad2 = Pad1 + 34;
            // A pressed button is a cleared bit, so clearing 0x4008 from 0xFFFF gives 0xBFF7.
            const ushort Released = 0xFFFF, CrossAndStart = Released & ~0x4008;
            // Controller is static, so its state is reset here to keep an earlier test's buttons
            // out of this one.
            Controller.State = Released;
            Controller.Forced = 0;
            var (m, c) = NewConsole();
            c.A0 = Pad1; c.A1 = Pad2;
            nfs4_nfs4.PadInitDirect(c, m);
            nfs4_nfs4.PadStartCom(c, m);

            // The script runs in real time, so this polls the 16-bit button word at Pad1 + 2 every
            // millisecond for up to two seconds. It returns false if the word never matches.
            bool Shows(ushort buttons)
            {
                var clock = Stopwatch.StartNew();
                while (clock.Elapsed < TimeSpan.FromSeconds(2))
                {
                    c.A0 = 0x00;
                    nfs4_nfs4.PadGetState(c, m);
                    if (m.ReadU16(Pad1 + 2) == buttons) return true;
                    Thread.Sleep(1);
                }
                return false;
            }

            StartScript("0:cross+start:50");

            Assert.True(Shows(CrossAndStart), "Cross and Start never showed pressed");
            Assert.Equal(0x00, m.ReadU8(Pad1));      // received
            Assert.Equal(0x41, m.ReadU8(Pad1 + 1));  // digital pad
            Assert.Equal(0xFF, m.ReadU8(Pad2));      // no pad on port 2
            // Waiting for 0xFFFF after the press shows that the press ends instead of staying
            // held.
            Assert.True(Shows(Released), "Cross and Start never showed released");
        }

        [Fact]
        public void A_script_naming_an_unknown_button_fails_at_start()
        {
            // The unknown button makes Start throw at once. The reflection call wraps that
            // exception, so the test unwraps it to check its type.
            var e = Assert.Throws<TargetInvocationException>(() => StartScript("0:cross+jump:50"));
            Assert.IsType<KeyNotFoundException>(e.InnerException);
        }
    }
}
