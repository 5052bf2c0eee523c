/*
 * Screen routines that run on an emulated CPU context: each method moves a MIPS-style stack
 * pointer, saves and restores registers in its frame, and passes arguments and results through the
 * registers in c and memory in PSMemory. Whenever Pgxp.CpuTracking is on, every register or memory
 * step is echoed to PgxpCpu. Both prize and message routines first have
 * GetAwardInformation__18tTournamentManagerR17tAwardInformation fill a stack buffer from the fixed
 * base 0x80115d90. They then read the same two fields of that buffer: a flag at offset 0x3c and a
 * value at offset 0x40. The hooked entry points run a registered hook in place of the _Orig body
 * when one is set, so the _Orig body is skipped.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Fills the award buffer, runs CalculatePrizes__15tScreenCongrats on the same object, then
        /// writes fixed and award-derived fields into the object at A0. It returns nothing in
        /// registers; its only effects are stores through S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculatePrizes__25tScreenTournamentCongrats_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            PSMemory p = (PSMemory)m;
            uint _tmp;
            uint t;
            uint _before_sp = c.SP;
            // The 0x68-byte frame holds the award buffer from SP+0x10 and the saved S0, S1 and RA
            // at 0x58, 0x5c and 0x60. It must be released by the same amount before returning.
            c.SP -= 0x68;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x68), c.SP, _before_sp);
            p.WriteU32(c.SP + 0x5c, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x5c, c.S1);
            // The object pointer is kept in S1 because callees preserve S registers, while A0 is
            // reused for the calls' arguments.
            c.S1 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            p.WriteU32(c.SP + 0x58, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x58, c.S0);
            c.S0 = 0x80110000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            _tmp = c.S0;
            // S0 becomes 0x80110000 + 0x5d90 = 0x80115d90 and stays in S0 across both calls. The
            // read at S0+0x14 after the calls relies on this.
            c.S0 = c.S0 + 0x5d90;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x5d90, c.S0, _tmp);
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            p.WriteU32(c.SP + 0x60, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x60, c.RA);
            t = c.SP;
            // The award call writes into SP+0x10 onward. The reads at SP+0x4c and SP+0x50 below
            // are offsets 0x3c and 0x40 into that buffer.
            c.A1 = c.SP + 0x10;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, c.A1, t);
            // RA is set to the address just past each call so callees that save and restore RA see
            // a consistent return address.
            c.RA = 0x80049aec;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            // A0 is reloaded from S1 because the previous call may have changed A0.
            c.A0 = c.S1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x80049af4;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CalculatePrizes__15tScreenCongrats(c, m);
            // This store comes after CalculatePrizes__15tScreenCongrats, so +0x68 holds 3
            // afterwards whatever that call stored there.
            c.V0 = 3;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 0x68, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x68, c.V0);
            // Copies the word at 0x80115d90 + 0x14 = 0x80115da4 into the object at +0x7c.
            c.V0 = p.ReadU32(c.S0 + 0x14);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x14, c.V0);
            p.WriteU32(c.S1 + 0x7c, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x7c, c.V0);
            c.V0 = p.ReadU32(c.SP + 0x4c);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x4c, c.V0);
            // If the flag at buffer offset 0x3c is zero, +0x80 gets 0xFFFFFFFF (-1). Otherwise it
            // gets the word at offset 0x40. For example, flag 1 with value 5000 stores 5000.
            if (c.V0 == 0)
            {
                c.V1 = uint.MaxValue;
                if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = uint.MaxValue;
                if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V1 = p.ReadU32(c.SP + 0x50);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x50, c.V1);
            }
            p.WriteU32(c.S1 + 0x80, c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x80, c.V1);
            // The two 32-bit constants are built in registers as raw bit patterns and stored
            // unchanged at +0x17c and +0x180.
            c.V1 = 0x40800000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0xc0ec0000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            _tmp = c.A0;
            c.A0 = c.A0 | 0xcccd;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0xcccd, c.A0, _tmp);
            c.V0 = 0x116;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Two 16-bit fields, +0x178 = 0x116 (278) and +0x17a = 0x4b (75), are written with
            // 16-bit stores. The surrounding words are left alone.
            p.WriteU16(c.S1 + 0x178, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x178, c.V0);
            c.V0 = 0x4b;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 0x17a, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x17a, c.V0);
            p.WriteU32(c.S1 + 0x17c, c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x17c, c.V1);
            p.WriteU32(c.S1 + 0x180, c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0x180, c.A0);
            // The epilogue reloads RA, S1 and S0 from the slots saved on entry, so the caller gets
            // back its S registers unchanged.
            c.RA = p.ReadU32(c.SP + 0x60);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x60, c.RA);
            c.S1 = p.ReadU32(c.SP + 0x5c);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x5c, c.S1);
            c.S0 = p.ReadU32(c.SP + 0x58);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
            t = c.SP;
            c.SP += 0x68;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x68, c.SP, t);
            return;
        }
        /// <summary>
        /// Entry point for slot 807. A non-null hook fully replaces
        /// DrawCongratsMessage__25tScreenTournamentCongrats_Orig and returns without calling it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(807)]
        public static void DrawCongratsMessage__25tScreenTournamentCongrats(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[807];
            if (__hook != null) {
                __hook(c, m);
                return;
            }

            DrawCongratsMessage__25tScreenTournamentCongrats_Orig(c, m);
        }

        /// <summary>
        /// Draws the award text word-wrapped in a rectangle. When the award flag is set, it also
        /// formats the award value as money, builds a string from it with text word 0x40, and wraps
        /// a second text into a shifted rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawCongratsMessage__25tScreenTournamentCongrats_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            uint sp, _tmp, t, t1;
            uint _before_sp = c.SP;
            // Frame layout: rect at SP+0x10, award buffer from SP+0x18, sprintf output at SP+0x60
            // (256 bytes up to 0x160), money text at SP+0x160 (64 bytes up to 0x1a0), and saved S0
            // and RA at 0x1a0 and 0x1a4.
            c.SP -= 0x1a8;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x1a8), c.SP, _before_sp);
            c.A0 = 0x80110000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            _tmp = c.A0;
            // Same base 0x80115d90 as the prize routine, but here the buffer starts at SP+0x18.
            // Offsets 0x3c and 0x40 therefore appear as SP+0x54 and SP+0x58.
            c.A0 = c.A0 + 0x5d90;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x5d90, c.A0, _tmp);
            t = c.SP;
            c.A1 = c.SP + 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, c.A1, t);
            c.V0 = 0x29;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Four 16-bit fields at SP+0x10..0x16 get 41, 60, 420 and 400. SP+0x10 is what both
            // wrap calls receive as their RECT reference.
            p.WriteU16(c.SP + 0x10, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x10, c.V0);
            c.V0 = 0x3c;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 0x12, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x12, c.V0);
            c.V0 = 0x1a4;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            c.V0 = 0x190;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA and S0 are saved before the first call, as the epilogue expects.
            p.WriteU32(c.SP + 0x1a4, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1a4, c.RA);
            p.WriteU32(c.SP + 0x1a0, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x1a0, c.S0);
            p.WriteU16(c.SP + 0x16, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
            c.RA = 0x80049b98;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            // The signed 16-bit value at buffer offset 0x34 is sign-extended and used as the text
            // index. TextSys_Word__Fi returns a string pointer in V0, which becomes the wrap
            // call's text.
            c.A0 = (uint)(short)p.ReadU16(c.SP + 0x4c);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x4c, c.A0);
            c.RA = 0x80049ba4;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            t1 = c.SP;
            c.A1 = c.SP + 0x10;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, c.A1, t1);
            // Both wrap calls pass constant state 2 and type 10 in A2 and A3.
            c.A2 = 2;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0xa;
            if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x80049bb8;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType(c, m);
            // A zero flag at buffer offset 0x3c skips all the money text, so only the first
            // wrapped text is drawn.
            c.V0 = p.ReadU32(c.SP + 0x54);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x54, c.V0);
            if (c.V0 == 0)
            {
                sp = c.SP;
                c.S0 = c.SP + 0x160;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)0x160, c.S0, sp);
            }
            else
            {
                sp = c.SP;
                c.S0 = c.SP + 0x160;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)0x160, c.S0, sp);
                c.A0 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The award value at buffer offset 0x40 goes to FeTools_FormatMoney__FPcl in A1,
                // with the 64-byte buffer at SP+0x160 as destination in A0.
                c.A1 = p.ReadU32(c.SP + 0x58);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x58, c.A1);
                c.V0 = 0xb4;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The rect is edited in place: y becomes 180 and width 430, while x 41 and height
                // 400 stay from the first draw.
                p.WriteU16(c.SP + 0x12, (ushort)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x12, c.V0);
                c.V0 = 0x1ae;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU16(c.SP + 0x14, (ushort)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                c.RA = 0x80049be4;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FeTools_FormatMoney__FPcl(c, m);
                c.A0 = 0x40;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80049bec;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                t = c.SP;
                // sprintf writes to SP+0x60, using text word 0x40 as the format and S0 as the next
                // argument. S0 still points at the money text because callees preserve it.
                c.A0 = c.SP + 0x60;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x60, c.A0, t);
                c.A1 = c.V0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A2 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 0x80049bfc;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                // Text word 0x40 is fetched again, and that returned pointer is the text wrapped
                // into the edited rect.
                c.A0 = 0x40;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80049c04;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                t1 = c.SP;
                c.A1 = c.SP + 0x10;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, c.A1, t1);
                c.A2 = 2;
                if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0xa;
                if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 0x80049c18;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType(c, m);
            }
            // Only RA and S0 were saved, so only they are restored before the 0x1a8-byte frame is
            // released.
            c.RA = p.ReadU32(c.SP + 0x1a4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1a4, c.RA);
            c.S0 = p.ReadU32(c.SP + 0x1a0);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x1a0, c.S0);
            t = c.SP;
            c.SP += 0x1a8;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x1a8, c.SP, t);
            return;
        }
        /// <summary>
        /// Hook slots 808 through 811 gate four identical _Orig bodies. Each differs only in the
        /// return address it loads into RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(808)]
        public static void func_80049C28(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[808];
            if (__hook != null) {
                __hook(c, m);
                return;
            }

            func_80049C28_Orig(c, m);
        }

        /// <summary>
        /// Makes a 0x18-byte frame only to keep RA across the ___7tScreen call. Argument registers
        /// pass through untouched, and V0 is whatever that call leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C28_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            uint _before_sp = c.SP;
            c.SP -= 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, _before_sp);
            p.WriteU32(c.SP + 0x10, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.RA = 0x80049c38;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // A0 to A3 are still the caller's values here, so ___7tScreen receives this method's
    // arguments.
    ___7tScreen(c, m);
            c.RA = p.ReadU32(c.SP + 0x10);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint t = c.SP;
            c.SP += 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(809)]
        public static void func_80049C48(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[809];
            if (__hook != null) {
                __hook(c, m);
                return;
            }

            func_80049C48_Orig(c, m);
        }

        /// <summary>
        /// Same pattern as func_80049C28_Orig, with return address 0x80049c58 for the ___7tScreen
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C48_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            uint _before_sp = c.SP;
            c.SP -= 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, _before_sp);
            p.WriteU32(c.SP + 0x10, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.RA = 0x80049c58;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___7tScreen(c, m);
            c.RA = p.ReadU32(c.SP + 0x10);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint t = c.SP;
            c.SP += 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(810)]
        public static void func_80049C68(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[810];
            if (__hook != null) {
                __hook(c, m);
                return;
            }

            func_80049C68_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with return address 0x80049c78.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C68_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            uint _before_sp = c.SP;
            c.SP -= 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, _before_sp);
            p.WriteU32(c.SP + 0x10, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.RA = 0x80049c78;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___7tScreen(c, m);
            c.RA = p.ReadU32(c.SP + 0x10);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint t = c.SP;
            c.SP += 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(811)]
        public static void func_80049C88(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[811];
            if (__hook != null) {
                __hook(c, m);
                return;
            }

            func_80049C88_Orig(c, m);
        }

        /// <summary>
        /// Same pattern, with return address 0x80049c98. The caller's RA is reloaded from SP+0x10
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80049C88_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            uint _before_sp = c.SP;
            c.SP -= 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, _before_sp);
            p.WriteU32(c.SP + 0x10, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.RA = 0x80049c98;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___7tScreen(c, m);
            c.RA = p.ReadU32(c.SP + 0x10);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint t = c.SP;
            c.SP += 0x18;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t);
            return;
        }
    }
}
