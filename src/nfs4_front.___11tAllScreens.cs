/*
 * Initializes a block of screen objects at fixed offsets from a base address, written as
 * MIPS-style code that runs on a CPU register context and emulated memory. The public entry point
 * checks hook slot 457 first and runs the _Orig body only when that slot is empty.
 * MenuExtended_SetOnePlayer__FR12tMenuCommand uses the same wrapper through slot 458. The body
 * builds a 32-byte stack frame and keeps the base from A0 in S2 and the flags from A1 in S1. It
 * then calls the screen routines in a fixed order with A0 = base + offset and A1 = 2, and may pass
 * the base to nfs4_nfs4.func_800A4910 at the end.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;

    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front
    {
        /// <summary>Hook slot 457 — wraps <see cref="___11tAllScreens_Orig"/>. Swap the slot to redirect calls at runtime.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(457)]
        public static void ___11tAllScreens(CpuContext c, IMemory m)
        {
            // Reads the slot on every call rather than caching it, so a handler placed in slot 457
            // at any time takes effect on the next call.
            Action<CpuContext, IMemory> h = __HookSlots[457];
            // An installed handler replaces the body completely: the _Orig body does not run, and
            // the handler is responsible for any register or memory effects callers expect.
            if (h != null) { h(c, m); return; }
            // With the slot empty, the call falls through to the body unchanged. A handler can
            // still reach the default behaviour by calling ___11tAllScreens_Orig itself.
            ___11tAllScreens_Orig(c, m);
        }

        /// <summary>
        /// Registers carry the whole calling convention: A0 is the base address of the object block
        /// and A1 is a flags word, of which only bit 0 is examined. On return SP, RA, S0, S1 and S2
        /// hold the values they had on entry. A0 and A1 are left as the last callee set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___11tAllScreens_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory, and C# throws
            // InvalidCastException otherwise. It is done once so every stack read and write below
            // goes through the typed instance.
            PSMemory memory = (PSMemory)m;
            // Keeps the pre-decrement SP only so the PGXP tracker can be told the source value of
            // the SP update.
            uint sp_orig = c.SP;
            // The unchecked add of 4294967264 wraps modulo 2^32 and equals SP - 32, which reserves
            // the frame. For example, 0x801FFF00 becomes 0x801FFEE0. The tracker receives the same
            // step as a signed 16-bit immediate, (short)65504 = -32.
            c.SP = unchecked(c.SP + 4294967264);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)65504), c.SP, sp_orig);
            // The frame layout is S0 at SP+16, S1 at SP+20, S2 at SP+24 and RA at SP+28. The
            // epilogue reads back these exact slots, so the layout must change in both places
            // together.
            memory.WriteU32(c.SP + 24, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 holds the base pointer for the rest of the body. A0 is overwritten before every
            // call, and callees may change it, so every later address is recomputed from S2. This
            // relies on callees preserving S2.
            c.S2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(18, 4, c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The incoming flags move into S1, which was saved above, so they survive the whole
            // call sequence and are still available for the bit test at the end.
            c.S1 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(17, 5, c.S1);
            // The source register value is captured before the destination is written, so the
            // tracker gets the true operand. The same pattern appears before each Addi below.
            uint t_19 = c.S2;
            c.A0 = c.S2 + 14932;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)14932), c.A0, t_19);
            // The second argument is 2 for every screen call. It is reloaded before each call
            // because a callee may leave A1 changed.
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            // RA is saved only after the first argument setup, but always before it is first
            // overwritten at the next RA assignment, which is what keeps the caller's return
            // address intact.
            memory.WriteU32(c.SP + 28, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 28, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Each call site loads RA with its own constant, 12 apart from the previous one. A
            // callee that reads or saves RA therefore sees a value unique to that call site.
            c.RA = 2147663796;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The first call initializes the object at base + 14932. The calls below walk down
            // through the offsets to the object at the base itself, and reordering them changes
            // the order in which the callees write shared memory.
            ___7tScreen(c, m);
            uint t_31 = c.S2;
            c.A0 = c.S2 + 14544;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)14544), c.A0, t_31);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663808;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_35 = c.S2;
            c.A0 = c.S2 + 13832;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)13832), c.A0, t_35);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663820;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_39 = c.S2;
            c.A0 = c.S2 + 13684;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)13684), c.A0, t_39);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663832;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_43 = c.S2;
            c.A0 = c.S2 + 13536;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)13536), c.A0, t_43);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663844;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_47 = c.S2;
            c.A0 = c.S2 + 13144;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)13144), c.A0, t_47);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663856;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_51 = c.S2;
            c.A0 = c.S2 + 12940;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)12940), c.A0, t_51);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663868;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_55 = c.S2;
            c.A0 = c.S2 + 11496;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)11496), c.A0, t_55);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663880;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_59 = c.S2;
            c.A0 = c.S2 + 11372;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)11372), c.A0, t_59);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663892;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_63 = c.S2;
            c.A0 = c.S2 + 11272;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)11272), c.A0, t_63);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663904;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_67 = c.S2;
            c.A0 = c.S2 + 11076;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)11076), c.A0, t_67);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            uint t_71 = c.S2;
            // The next object's address, base + 10892, is computed into S0 before the call. S0 is
            // preserved across calls, so the value is still valid afterward when it is copied into
            // A0 at the following call.
            c.S0 = c.S2 + 10892;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 18, unchecked((short)10892), c.S0, t_71);
            c.RA = 2147663920;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            // This reuses the address prepared in S0 instead of recomputing it from S2. The result
            // is the same base + 10892 as long as the callee preserved S0.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663932;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_79 = c.S2;
            c.A0 = c.S2 + 10788;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)10788), c.A0, t_79);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663944;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_83 = c.S2;
            c.A0 = c.S2 + 10444;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)10444), c.A0, t_83);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663956;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Offset 10444 is initialized by ___17tScreenTrophyRoom instead of ___7tScreen, but
            // with the same argument pattern: A0 = base + offset and A1 = 2.
            ___17tScreenTrophyRoom(c, m);
            uint t_87 = c.S2;
            c.A0 = c.S2 + 10052;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)10052), c.A0, t_87);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663968;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_91 = c.S2;
            c.A0 = c.S2 + 9904;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)9904), c.A0, t_91);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663980;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_95 = c.S2;
            c.A0 = c.S2 + 9192;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)9192), c.A0, t_95);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147663992;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Offset 9192 goes to ___18tScreenTournSelect, again with A1 = 2.
            ___18tScreenTournSelect(c, m);
            uint t_99 = c.S2;
            c.A0 = c.S2 + 8520;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)8520), c.A0, t_99);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664004;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_103 = c.S2;
            c.A0 = c.S2 + 7844;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)7844), c.A0, t_103);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664016;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_107 = c.S2;
            c.A0 = c.S2 + 7728;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)7728), c.A0, t_107);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664028;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            uint t_111 = c.S2;
            c.A0 = c.S2 + 7556;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)7556), c.A0, t_111);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            uint t_115 = c.S2;
            // The S0 prefetch pattern is used again here. From this point, several
            // ___16tScreenCarSelect objects sit at base + 6628, 5528, 4448, 3368, 2392 and 1464,
            // and each address is either staged in S0 or computed directly from S2.
            c.S0 = c.S2 + 6628;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 18, unchecked((short)6628), c.S0, t_115);
            c.RA = 2147664044;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664056;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The first of six ___16tScreenCarSelect calls in this sequence. Each call gets its
            // own address and the same A1 = 2.
            ___16tScreenCarSelect(c, m);
            uint t_123 = c.S2;
            c.A0 = c.S2 + 6456;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)6456), c.A0, t_123);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            uint t_127 = c.S2;
            c.S0 = c.S2 + 5528;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 18, unchecked((short)5528), c.S0, t_127);
            c.RA = 2147664072;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664084;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___16tScreenCarSelect(c, m);
            uint t_135 = c.S2;
            c.A0 = c.S2 + 5376;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)5376), c.A0, t_135);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            uint t_139 = c.S2;
            c.S0 = c.S2 + 4448;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 18, unchecked((short)4448), c.S0, t_139);
            c.RA = 2147664100;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___16tScreenCarSelect(c, m);
            uint t_147 = c.S2;
            c.A0 = c.S2 + 4296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)4296), c.A0, t_147);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            uint t_151 = c.S2;
            c.S0 = c.S2 + 3368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 18, unchecked((short)3368), c.S0, t_151);
            c.RA = 2147664128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664140;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___16tScreenCarSelect(c, m);
            uint t_159 = c.S2;
            c.A0 = c.S2 + 2392;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)2392), c.A0, t_159);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664152;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___16tScreenCarSelect(c, m);
            uint t_163 = c.S2;
            c.A0 = c.S2 + 1464;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 18, unchecked((short)1464), c.A0, t_163);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664164;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___16tScreenCarSelect(c, m);
            // The last object sits at offset 0, so A0 is simply the base itself, copied from S2
            // without an add.
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147664176;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            // Only the low bit of the saved flags matters here. For example, A1 = 3 gives 1 and
            // the extra call runs, while A1 = 2 gives 0 and the call is skipped. S1 can be
            // overwritten in place because its entry value is restored from the frame below.
            uint t_179 = c.S1;
            c.S1 = c.S1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Andi(17, 17, (ushort)1, c.S1, t_179);
            // With bit 0 clear, the function goes straight to the epilogue and skips the extra
            // call.
            if (c.S1 != 0)
            {
                // The extra routine receives the same base address as the first argument. A1 is
                // not reloaded, so it holds whatever the last ___7tScreen call left in it.
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147664196;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800A4910(c, m);
            }
            // The registers are restored from the same frame slots they were saved to. Reading
            // them before SP is released keeps the addresses SP+16 to SP+28 pointing into this
            // frame.
            c.RA = memory.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = memory.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = memory.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint t_199 = c.SP;
            // Releases the 32 bytes reserved at entry, returning SP to its entry value.
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)32, c.SP, t_199);
        }

        /// <summary>Hook slot 458 — wraps <see cref="MenuExtended_SetOnePlayer__FR12tMenuCommand_Orig"/>. Swap the slot to redirect calls at runtime.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(458)]
        public static void MenuExtended_SetOnePlayer__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            // Slot 458 works the same way as slot 457: a non-null handler fully replaces
            // MenuExtended_SetOnePlayer__FR12tMenuCommand_Orig for that call.
            Action<CpuContext, IMemory> h = __HookSlots[458];
            if (h != null) { h(c, m); return; }
            // Runs only when no handler is installed, passing through the same context and memory.
            MenuExtended_SetOnePlayer__FR12tMenuCommand_Orig(c, m);
        }
    }
}
