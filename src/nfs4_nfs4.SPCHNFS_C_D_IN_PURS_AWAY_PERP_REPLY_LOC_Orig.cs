/*
 * Each _Orig method here fills a twelve-word record in its own stack frame and passes that
 * record's address to SPCH_AddEvent. Every _Orig body follows one pattern: open a 72-byte frame
 * and save RA, zero the words from SP+16 to SP+63, put an event code in the first word, and copy
 * arguments into the next words, some as plain values and some read through pointers. It then
 * calls SPCH_AddEvent with A0 pointing at the record, and restores RA and SP. Each public wrapper
 * looks up its entry in __HookSlots and runs either the registered hook or the _Orig body. When
 * CpuTracking is set, every register and memory step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Original overwritten by hook.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_IN_PURS_AWAY_PERP_REPLY_LOC_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 72-byte frame holds the record at SP+16..SP+63 and the saved RA at SP+64. After
            // the subtraction, the caller's stack arguments sit at SP+88 and above.
            var sp = c.SP; c.SP -= 72; if (CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            mem.WriteU32(c.SP + 64, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            // V1 counts down from 11 and V0 walks down from SP+60. The loop therefore stores
            // twelve zero words, and the last one lands at SP+16.
            c.V1 = 11; if (CpuTracking) PgxpCpu.Const(3, c.V1);
            var sp_0 = c.SP;
            c.V0 = c.SP + 60; if (CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, sp_0);
            while (true)
            {
                // Pending interrupts are polled on every pass, so they can be serviced while the
                // record is being cleared.
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V0, 0); if (CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                uint tmp_0 = c.V1;
                c.V1 -= unchecked((uint)1); if (CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmp_0);
                // The loop stops once V1 drops below zero. With V1 starting at 11, that happens
                // after the store at SP+16.
                if ((int)c.V1 < 0) break;
                uint tmp_1 = c.V0;
                c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_1);
            }
            uint tmp_2 = c.V0;
            c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_2);
            // The event code 416 goes in the record's first word, ahead of the copied arguments.
            c.V0 = 416; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // SP+20 and SP+24 get the words that A0 and A1 point to, not the pointers themselves.
            c.V0 = mem.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            mem.WriteU32(c.SP + 20, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.V0 = mem.ReadU32(c.A1); if (CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // A2 is stored as a plain value at SP+28, unlike the arguments around it.
            mem.WriteU32(c.SP + 28, c.A2); if (CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
            mem.WriteU32(c.SP + 24, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            // SP+32 gets the word that A3 points to.
            c.V0 = mem.ReadU32(c.A3); if (CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            mem.WriteU32(c.SP + 32, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            // SP+88 is the caller's SP+16, which under the MIPS o32 convention holds the fifth
            // argument. That argument is used as a pointer, and the word it points to goes to
            // SP+36.
            c.V0 = mem.ReadU32(c.SP + 88); if (CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
            c.V1 = mem.ReadU32(c.V0); if (CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            // The sixth argument, at the caller's SP+20, is copied as a value to SP+40.
            c.V0 = mem.ReadU32(c.SP + 92); if (CpuTracking) PgxpCpu.Lw(2, c.SP + 92, c.V0);
            mem.WriteU32(c.SP + 40, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
            // The seventh argument, at the caller's SP+24, is dereferenced at the next use of V0,
            // and the result fills SP+44.
            c.V0 = mem.ReadU32(c.SP + 96); if (CpuTracking) PgxpCpu.Lw(2, c.SP + 96, c.V0);
            mem.WriteU32(c.SP + 36, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
            c.V0 = mem.ReadU32(c.V0); if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            var sp_2 = c.SP;
            // A0 gets the record's base address, which is the only argument handed to
            // SPCH_AddEvent.
            c.A0 = c.SP + 16; if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_2);
            mem.WriteU32(c.SP + 44, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
            // RA is set to this call's return address in the emulated program, so anything that
            // reads RA inside SPCH_AddEvent sees the address it would see on the original
            // hardware.
            c.RA = 0x80094978; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            // RA is reloaded from the frame because the call may have changed it, and the caller
            // expects its own return address back.
            c.RA = mem.ReadU32(c.SP + 64); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            // The frame is released with the same 72 bytes that were reserved, so the caller's SP
            // is restored exactly.
            var sp_1 = c.SP; c.SP += 72; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, sp_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(771)]
        public static void SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_LOC(CpuContext c, IMemory m) 
        {
            // Slot 771 belongs to this routine. A null entry means no hook is registered.
            var slot = __HookSlots[771];
            // When a hook is present, it runs instead of the _Orig body and the wrapper returns at
            // once.
            if (slot != null) { slot(c, m); return; }
            SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_LOC_Orig(c, m);
        }

        // Original overwritten by hook.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_LOC_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var sp = c.SP; c.SP -= 72; if (CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            mem.WriteU32(c.SP + 64, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            // The clearing loop matches the one above: twelve zero words from SP+60 down to SP+16.
            c.V1 = 11; if (CpuTracking) PgxpCpu.Const(3, c.V1);
            var sp_0 = c.SP;
            c.V0 = c.SP + 60; if (CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, sp_0);
            while (true)
            {
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V0, 0); if (CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                uint tmp_0 = c.V1;
                c.V1 -= unchecked((uint)1); if (CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmp_0);
                if ((int)c.V1 < 0) break;
                uint tmp_1 = c.V0;
                c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_1);
            }
            uint tmp_2 = c.V0;
            c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_2);
            // Event code 418 marks this record. The argument layout matches the 416 record except
            // for the last word.
            c.V0 = 418; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = mem.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            mem.WriteU32(c.SP + 20, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.V0 = mem.ReadU32(c.A1); if (CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            mem.WriteU32(c.SP + 28, c.A2); if (CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
            mem.WriteU32(c.SP + 24, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = mem.ReadU32(c.A3); if (CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            mem.WriteU32(c.SP + 32, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            // The fifth argument, at SP+88, is dereferenced, and the word it points to is written
            // to SP+36.
            c.V0 = mem.ReadU32(c.SP + 88); if (CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
            c.V1 = mem.ReadU32(c.V0); if (CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            // The sixth argument is stored as a value at SP+40. SP+44 is never written here, so it
            // keeps the zero left by the loop.
            c.V0 = mem.ReadU32(c.SP + 92); if (CpuTracking) PgxpCpu.Lw(2, c.SP + 92, c.V0);
            var sp_2 = c.SP;
            c.A0 = c.SP + 16; if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_2);
            mem.WriteU32(c.SP + 40, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
            mem.WriteU32(c.SP + 36, c.V1); if (CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
            // The return address is set before the call in the same way as above.
            c.RA = 0x800949F4; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = mem.ReadU32(c.SP + 64); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            var sp_1 = c.SP; c.SP += 72; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, sp_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(772)]
        public static void SPCHNFS_D_C_INTRO_CALL(CpuContext c, IMemory m) 
        {
            var slot = __HookSlots[772];
            if (slot != null) { slot(c, m); return; }
            SPCHNFS_D_C_INTRO_CALL_Orig(c, m);
        }

        // Original overwritten by hook.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_D_C_INTRO_CALL_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // This frame uses the same 72-byte layout, with the record at SP+16 and RA at SP+64.
            var sp = c.SP; c.SP -= 72; if (CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            mem.WriteU32(c.SP + 64, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            c.V1 = 11; if (CpuTracking) PgxpCpu.Const(3, c.V1);
            var sp_0 = c.SP;
            c.V0 = c.SP + 60; if (CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, sp_0);
            while (true)
            {
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V0, 0); if (CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                uint tmp_0 = c.V1;
                c.V1 -= unchecked((uint)1); if (CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmp_0);
                if ((int)c.V1 < 0) break;
                uint tmp_1 = c.V0;
                c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_1);
            }
            uint tmp_2 = c.V0;
            c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_2);
            // Event code 419 marks this record. Only four of its words are written, so SP+32
            // through SP+60 stay zero.
            c.V0 = 419; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // A0 and A1 are copied as plain values to SP+20 and SP+24, with no dereference.
            mem.WriteU32(c.SP + 20, c.A0); if (CpuTracking) PgxpCpu.Sw(4, c.SP + 20, c.A0);
            mem.WriteU32(c.SP + 24, c.A1); if (CpuTracking) PgxpCpu.Sw(5, c.SP + 24, c.A1);
            // SP+28 gets the word that A2 points to.
            c.V0 = mem.ReadU32(c.A2); if (CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            var sp_2 = c.SP;
            // A0 is reused to point at the record only after its original value has been saved at
            // SP+20.
            c.A0 = c.SP + 16; if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_2);
            mem.WriteU32(c.SP + 28, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            c.RA = 0x80094A44; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = mem.ReadU32(c.SP + 64); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            var sp_1 = c.SP; c.SP += 72; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, sp_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(773)]
        public static void SPCHNFS_C_A_INTRO(CpuContext c, IMemory m) 
        {
            var slot = __HookSlots[773];
            if (slot != null) { slot(c, m); return; }
            SPCHNFS_C_A_INTRO_Orig(c, m);
        }

        // Original overwritten by hook.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_A_INTRO_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The frame setup and zeroing are the same as in the routines above.
            var sp = c.SP; c.SP -= 72; if (CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            mem.WriteU32(c.SP + 64, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            c.V1 = 11; if (CpuTracking) PgxpCpu.Const(3, c.V1);
            var sp_0 = c.SP;
            c.V0 = c.SP + 60; if (CpuTracking) PgxpCpu.Addi(2, 29, (short)60, c.V0, sp_0);
            while (true)
            {
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V0, 0); if (CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                uint tmp_0 = c.V1;
                c.V1 -= unchecked((uint)1); if (CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmp_0);
                if ((int)c.V1 < 0) break;
                uint tmp_1 = c.V0;
                c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_1);
            }
            uint tmp_2 = c.V0;
            c.V0 -= 4; if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_2);
            // Event code 421 marks this record, which fills words SP+20 through SP+32.
            c.V0 = 421; if (CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // SP+20 gets the word that A0 points to, while A1 and A2 are stored as values at SP+24
            // and SP+28.
            c.V0 = mem.ReadU32(c.A0); if (CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            mem.WriteU32(c.SP + 24, c.A1); if (CpuTracking) PgxpCpu.Sw(5, c.SP + 24, c.A1);
            mem.WriteU32(c.SP + 28, c.A2); if (CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
            mem.WriteU32(c.SP + 20, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            // SP+32 gets the word that A3 points to. Nothing reads stack arguments here, so SP+36
            // and higher stay zero.
            c.V0 = mem.ReadU32(c.A3); if (CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            var sp_2 = c.SP;
            c.A0 = c.SP + 16; if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_2);
            mem.WriteU32(c.SP + 32, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            c.RA = 0x80094A9C; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
            c.RA = mem.ReadU32(c.SP + 64); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            var sp_1 = c.SP; c.SP += 72; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, sp_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(774)]
        public static void func_80094AAC(CpuContext c, IMemory m) 
        {
            // Slot 774 belongs to func_80094AAC. When no hook is registered, control falls through
            // to func_80094AAC_Orig.
            var slot = __HookSlots[774];
            if (slot != null) { slot(c, m); return; }
            func_80094AAC_Orig(c, m);
        }

    }
}
