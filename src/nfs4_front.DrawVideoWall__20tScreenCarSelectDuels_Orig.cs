/*
 * Recompiled MIPS routines for the duel car-select screen. The first routine does five things in
 * order: it calls a function found through a pointer table on the object, draws a row of twelve
 * shapes, and may call TurnOffInstant and SetBrightness. It then runs the tVideoWall routines on
 * the address object+772: an optional one-time setup, UpdateTransition, two value setters and
 * Draw. The second routine lets a registered hook replace the body of DrawOpponentVideoWall.
 * Values pass between calls only through CpuContext registers and emulated memory, so which
 * registers hold what before each call must stay as it is. Each routine pushes an emulated stack
 * frame and must pop the same size before it returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the object pointer in A0 and a value in A1, which is kept in S0. It reserves a
    /// 264-byte frame and saves S0–S3 and RA at SP+240..256, then restores them at the end so the
    /// caller sees its callee-saved registers unchanged. Bytes from SP+32 upward form a local
    /// buffer whose address is handed to the indirect call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawVideoWall__20tScreenCarSelectDuels_Orig(CpuContext c, IMemory m) {
        PSMemory __mem = (PSMemory)m;
        uint __old_sp = c.SP;
        c.SP = c.SP - 264u;
        // When Pgxp.CpuTracking is on, each step is repeated into PgxpCpu using MIPS register
        // numbers (29 = SP, 16–19 = S0–S3, 31 = RA). The values in c are computed before these
        // calls, so they are the same whether tracking is on or off.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-264)), c.SP, __old_sp);
        }
        __mem.WriteU32(c.SP + 248u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 248u, c.S2);
        }
        {
            // S2 holds the object pointer for the whole routine, and every field read or written
            // below is an offset from it.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
        }
        __mem.WriteU32(c.SP + 240u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 240u, c.S0);
        }
        {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 5, c.S0);
            }
        }
        uint __base1 = c.SP;
        // The second argument to the indirect call is the address of the local buffer at SP+32.
        c.A1 = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 29, unchecked((short)(32u)), c.A1, __base1);
        }
        __mem.WriteU32(c.SP + 256u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 256u, c.RA);
        }
        __mem.WriteU32(c.SP + 252u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 252u, c.S3);
        }
        __mem.WriteU32(c.SP + 244u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 244u, c.S1);
        }
        {
            // The word at object+96 is used as a table pointer. Entry +104 is a signed 16-bit
            // adjustment to the object pointer, and entry +108 is the function address.
            c.V0 = __mem.ReadU32(c.S2 + 96u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 96u, c.V0);
            }
        }
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
        }
        {
            c.A0 = (uint)(short)__mem.ReadU16(c.V0 + 104u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V0 + 104u, c.A0);
            }
        }
        {
            c.V0 = __mem.ReadU32(c.V0 + 108u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
            }
        }
        uint __op1 = c.S2;
        uint __op2 = c.A0;
        // The adjusted receiver is the object pointer plus that signed halfword. For example, a
        // halfword of 0 passes the object itself.
        c.A0 = __op1 + __op2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 18, 4, c.A0, __op1, __op2);
        }
        c.RA = 0x8003D6D4;
        // Dispatcher.Call runs the recompiled function at the address in V0, with RA set to the
        // return address the emulated code expects. Its result in V0 is moved to S3 because V0 is
        // reused right away.
        Dispatcher.Call(c, m, c.V0);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 2, c.S3);
        }
        {
            uint __sa = c.S0;
            // Shifting left 16 and then arithmetic right 16 sign-extends the low half. For
            // example, 0x0000FFF0 becomes 0xFFFFFFF0 (-16), so A3 = -S0 later gives 16.
            c.S0 = unchecked(c.S0 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(16, 16, 16, c.S0, __sa);
            }
        }
        {
            uint __sa = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(16, 16, 16, c.S0, __sa);
            }
        }
        {
            uint __sa = c.S1;
            // S1 is the loop counter and starts at 0. A0 is prepared as S1<<16 so that each pass
            // can sign-extend it as its first step.
            c.A0 = unchecked(c.S1 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 17, 16, c.A0, __sa);
            }
        }
        // Runs once for each counter value 0..11, which makes twelve DrawShapeExtended calls.
        // Emulated interrupts get a chance to run once per pass.
        do {
            Interrupts.Poll(c, m);
            {
                uint __sa = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 4, 16, c.A0, __sa);
                }
            }
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
            }
            {
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 5, c.A2);
                }
            }
            {
                // The signed halfword at object+92 is read again on every pass and becomes the
                // fifth argument.
                c.V0 = (uint)(short)__mem.ReadU16(c.S2 + 92u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S2 + 92u, c.V0);
                }
            }
            uint __sub1 = 0;
            uint __sub2 = c.S0;
            c.A3 = __sub1 - __sub2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(7, 0, 16, c.A3, __sub1, __sub2);
            }
            // Under the MIPS calling convention, SP+16, SP+20 and SP+24 carry arguments five to
            // seven. Here they are the halfword from +92, 0 and 0. The register arguments are A0 =
            // index, A1 = A2 = 0 and A3 = -S0.
            __mem.WriteU32(c.SP + 20u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 20u, 0);
            }
            __mem.WriteU32(c.SP + 24u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 24u, 0);
            }
            __mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.RA = 0x8003D708;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            uint __inc = c.S1;
            c.V0 = c.S1 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 17, unchecked((short)(1u)), c.V0, __inc);
            }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, c.S1);
            }
            {
                uint __sa = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, __sa);
                }
            }
            {
                uint __sa = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, __sa);
                }
            }
            {
                uint __sv = c.V0;
                // V0 is 1 while the incremented counter is below 12. After the twelfth call S1
                // becomes 12, V0 becomes 0 and the loop ends.
                c.V0 = ((int)c.V0 < 12 ? 1u : 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 2, unchecked((short)(12)), c.V0, __sv);
                }
            }
            // A0 is rebuilt from the new counter only when another pass follows.
            if (c.V0 != 0u) {
                uint __sa = c.S1;
                c.A0 = unchecked(c.S1 << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 17, 16, c.A0, __sa);
                }
            }
        } while (c.V0 != 0);
        {
            uint __sa = c.S1;
            c.A0 = unchecked(c.S1 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 17, 16, c.A0, __sa);
            }
        }
        {
            c.V0 = (uint)(short)__mem.ReadU16(c.S2 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S2 + 92u, c.V0);
            }
        }
        // The next two calls happen only when the signed halfword at +92 is positive and the word
        // at +84 is nonzero.
        if ((int)(c.V0) > 0) {
            {
                c.V0 = __mem.ReadU32(c.S2 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2 + 84u, c.V0);
                }
            }
            if (c.V0 != 0u) {
                uint __base2 = c.S2;
                // The address object+772 is the receiver for every tVideoWall call in this
                // routine.
                c.A0 = c.S2 + 772u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 18, unchecked((short)(772u)), c.A0, __base2);
                }
                c.RA = 0x8003D74C;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                TurnOffInstant__10tVideoWall(c, m);
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                }
                {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                }
                {
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 5, c.A2);
                    }
                }
                c.RA = 0x8003D75C;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Calls SetBrightness with the object pointer and two zero arguments.
                SetBrightness__16tScreenCarSelectss(c, m);
            }
        }
        {
            c.V0 = __mem.ReadU16(c.S2 + 58u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S2 + 58u, c.V0);
            }
        }
        {
            uint __src1 = c.V0;
            // Only bit 0 of the halfword at +58 is tested, so it does not matter that ReadU16
            // zero-extends here.
            c.V0 = (c.V0 & 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)(1u)), c.V0, __src1);
            }
        }
        // Both branches leave S0 = object+772. The other branch additionally checks the word at
        // +900.
        if (c.V0 == 0u) {
            uint __base2 = c.S2;
            c.S0 = c.S2 + 772u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 18, unchecked((short)(772u)), c.S0, __base2);
            }
        } else {
            uint __base2 = c.S2;
            c.S0 = c.S2 + 772u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 18, unchecked((short)(772u)), c.S0, __base2);
            }
            {
                c.V0 = __mem.ReadU32(c.S2 + 900u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2 + 900u, c.V0);
                }
            }
            // The word at +900 works as a once-only flag. While it is 0, the routine calls
            // func_80036BC0(wall, 6, 0) and UpdateImages, then stores 1 there. Later calls skip
            // this block for as long as bit 0 of +58 stays set.
            if (c.V0 == 0u) {
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                {
                    c.A1 = 6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                {
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                }
                c.RA = 0x8003D790;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80036BC0(c, m);
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                c.RA = 0x8003D798;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                UpdateImages__10tVideoWall(c, m);
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                __mem.WriteU32(c.S2 + 900u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S2 + 900u, c.V0);
                }
                {
                    uint __base3 = c.S2;
                    c.S0 = c.S2 + 772u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 18, unchecked((short)(772u)), c.S0, __base3);
                    }
                }
            }
        }
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
        }
        c.RA = 0x8003D7AC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // UpdateTransition runs on every call, whatever the flags are.
        UpdateTransition__10tVideoWall(c, m);
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
        }
        {
            uint __sa = c.S3;
            // The result of the indirect call, kept in S3, is sign-extended from 16 bits and
            // passed as A1. For example, 0x0001FFFE becomes -2.
            c.A1 = unchecked(c.S3 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(5, 19, 16, c.A1, __sa);
            }
        }
        {
            uint __sa = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(5, 5, 16, c.A1, __sa);
            }
        }
        c.RA = 0x8003D7BC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80036BD4(c, m);
        {
            // A1 takes the unsigned byte at SP+39, which is offset 7 of the buffer whose address
            // was passed to the indirect call. PGXP marks register 5 as having no tracked value.
            c.A1 = __mem.ReadU8(c.SP + 39u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
        }
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
        }
        c.RA = 0x8003D7C8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_80036BCC(c, m);
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
        }
        c.RA = 0x8003D7D0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Draw runs last, after the transition and both setter calls have updated the wall.
        Draw__10tVideoWall(c, m);
        {
            // The saved registers are reloaded from the frame before SP is raised, because these
            // reads address memory relative to SP.
            c.RA = __mem.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 256u, c.RA);
            }
        }
        {
            c.S3 = __mem.ReadU32(c.SP + 252u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 252u, c.S3);
            }
        }
        {
            c.S2 = __mem.ReadU32(c.SP + 248u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 248u, c.S2);
            }
        }
        {
            c.S1 = __mem.ReadU32(c.SP + 244u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 244u, c.S1);
            }
        }
        {
            c.S0 = __mem.ReadU32(c.SP + 240u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 240u, c.S0);
            }
        }
        uint __base4 = c.SP;
        c.SP = c.SP + 264u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(264u)), c.SP, __base4);
        }
    }

    /// <summary>
    /// If slot 664 of __HookSlots holds a delegate, it gets the same context and memory and fully
    /// replaces the body. Otherwise DrawOpponentVideoWall__20tScreenCarSelectDuels_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(664)]
    public static void DrawOpponentVideoWall__20tScreenCarSelectDuels(CpuContext c, IMemory m) {
        if (__HookSlots[664] is {} __hook) {
            __hook(c, m);
            return;
        }
        DrawOpponentVideoWall__20tScreenCarSelectDuels_Orig(c, m);
    }
}
