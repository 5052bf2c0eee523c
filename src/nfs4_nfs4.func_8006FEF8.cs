/*
 * Emulated routines that set up and update a script record addressed by register A0 in emulated
 * memory, working through the shared CpuContext registers and the PSMemory view. Each public
 * method checks its slot in __HookSlots and, if a hook is installed, runs it instead of the _Orig
 * body. func_8006FEF8 stores A1 at offset 28 and then runs AIScript_Startup. Startup sets offsets
 * 0, 8 and 20, fills the seven words at offsets 32 to 56 with -1 through
 * AIScript_ClearLastReactionIndex, and zeroes offset 60. AIScript_SubmitPlayerAction later
 * compares against offset 60 to decide whether to clear those words again, and records the lowest
 * A2 seen while offset 8 holds 7.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(356)]
        public static void func_8006FEF8(CpuContext c, IMemory m)
        {
            // When a hook is set, the _Orig body is skipped entirely and the hook receives the
            // same context and memory.
            var hook = __HookSlots[356];
            if (hook != null) { hook(c, m); return; }
            func_8006FEF8_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FEF8_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory psmemory = (PSMemory)m;
            uint tmp_0;
        	tmp_0 = c.SP;
        	// Reserves a 24-byte frame and saves RA at SP+16, so the nested call below can
        	// overwrite RA and it can still be restored.
        	c.SP = c.SP - 24u;
            // Each Pgxp line mirrors the preceding register or memory operation into the tracker,
            // and only when CpuTracking is on. The numbers are MIPS register indices: 29 is SP and
            // 31 is RA.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, tmp_0);
        	psmemory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        	// A1 is stored into the record at A0+28, and A0 is left untouched so the startup call
        	// receives the same record pointer.
        	psmemory.WriteU32(c.A0 + 28u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 28u, c.A1);
        	// RA is set to this call site's emulated return address, as a jump-and-link would
        	// leave it, and is reloaded from the stack afterwards.
        	c.RA = 0x8006FF08u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        	AIScript_Startup__FP10AIScript_t(c, m);
        	c.RA = psmemory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint tmp_1;
        	tmp_1 = c.SP;
        	c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(357)]
        public static void AIScript_ClearLastReactionIndex__FP10AIScript_t(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[357];
            if (hook != null) { hook(c, m); return; }
            AIScript_ClearLastReactionIndex__FP10AIScript_t_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIScript_ClearLastReactionIndex__FP10AIScript_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory psmemory = (PSMemory)m;
            uint tmp_2;
        	// V1 holds the fill value -1 and V0 is the countdown. The loop runs seven times
        	// because it stops only after V0 drops below zero (6, 5, ..., 0, -1).
        	c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        	c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        	tmp_2 = c.A0;
        	// A0 is biased by 24, so A0+32 starts at record offset 56 and walks down by 4, writing
        	// offsets 56, 52, 48, 44, 40, 36 and 32.
        	c.A0 = c.A0 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)24, c.A0, tmp_2);
            uint tmp_3;
            
            do
            {
                // Emulated interrupts are polled on every iteration of the loop.
                Interrupts.Poll(c, m);
        		psmemory.WriteU32(c.A0 + 32u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 32u, c.V1);
        		tmp_3 = c.V0;
        		c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, tmp_3);
                // This is a signed test. The seventh store happens as V0 goes from 0 to -1, and
                // the loop breaks before A0 is decremented again.
                if ((int)c.V0 < 0) break;
                uint tmp_4;
        		tmp_4 = c.A0;
        		c.A0 = c.A0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4, c.A0, tmp_4);
            } while (true);
            uint tmp_5D;
        	tmp_5D = c.A0;
        	// A0 ends at the record address minus 4 and V0 at 0xFFFFFFFF, so callers cannot rely
        	// on A0 still pointing at the record after this call.
        	c.A0 = c.A0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4, c.A0, tmp_5D);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(358)]
        public static void AIScript_Startup__FP10AIScript_t(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[358];
            if (hook != null) { hook(c, m); return; }
            AIScript_Startup__FP10AIScript_t_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIScript_Startup__FP10AIScript_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory psmemory = (PSMemory)m;
            uint tmp_6;
        	tmp_6 = c.SP;
        	// The 24-byte frame saves S0 at +16 and RA at +20. S0 keeps the record pointer across
        	// the call that overwrites A0.
        	c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, tmp_6);
        	psmemory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        	c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        	c.V0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        	psmemory.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        	// Offsets 8 and 0 both start at 7. SubmitPlayerAction only replaces offset 0 while
        	// offset 8 is 7 and the incoming A2 is below the stored value.
        	psmemory.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
        	psmemory.WriteU32(c.S0 + 0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        	c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        	psmemory.WriteU32(c.S0 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
        	c.RA = 0x8006FF64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        	// A0 still equals S0 here, so this record's seven slots are filled with -1.
        	AIScript_ClearLastReactionIndex__FP10AIScript_t(c, m);
        	// Offset 60 is zeroed after the clear; SubmitPlayerAction compares against this value
        	// and overwrites it.
        	psmemory.WriteU32(c.S0 + 60u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 60u, 0u);
        	c.RA = psmemory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        	c.S0 = psmemory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp_7;
        	tmp_7 = c.SP;
        	c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_7);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(359)]
        public static void func_8006FF78(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[359];
            if (hook != null) { hook(c, m); return; }
            func_8006FF78_Orig(c, m);
        }

        /// <summary>
        /// The body is empty, so without a hook in slot 359 the call leaves registers and memory
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FF78_Orig(CpuContext c, IMemory m)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(360)]
        public static void AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[360];
            if (hook != null) { hook(c, m); return; }
            AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni_Orig(CpuContext c, IMemory m)
        {
            PSMemory psmemory = (PSMemory)m;
            uint tmp_8;
        	tmp_8 = c.SP;
        	// The 40-byte frame saves S0 to S3 at +16 to +28 and RA at +32. Arguments move into S
        	// registers (S0=A0, S3=A1, S2=A2, S1=A3) because ClearLastReactionIndex overwrites A0,
        	// V0 and V1.
        	c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tmp_8);
        	psmemory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        	c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        	psmemory.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        	c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        	psmemory.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        	psmemory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        	c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        	psmemory.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        	c.V0 = psmemory.ReadU32(c.S0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
            uint tmp_9;
            uint tmp_10;
        	tmp_9 = c.S1;
        	// The slots are cleared when the value at offset 60 is below A3 minus 1280, compared
        	// as signed ints. For A3 = 2000 the threshold is 720, so a stored 500 triggers a clear
        	// and a stored 800 does not; A3 = 0 gives -1280.
        	c.V1 = c.S1 - 1280u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, (short)(-1280), c.V1, tmp_9);
        	tmp_10 = c.V0;
        	c.V0 = (((int)tmp_10 < (int)c.V1) ? 1u : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_10, c.V1);
            if (c.V0 == 0u)
            {
            	// Both branches copy A2 into S2; only the second branch also clears the slots.
            	c.S2 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            }
            else
            {
            	c.S2 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            	c.RA = 0x8006FFC0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            	AIScript_ClearLastReactionIndex__FP10AIScript_t(c, m);
            }
        	c.V1 = psmemory.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
        	c.V0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint tmp_11;
            uint tmp_12;
            // Offset 60 is set to A3 on both paths, so the next submission compares against this
            // call's A3 minus 1280.
            if (c.V1 != c.V0)
            {
            	psmemory.WriteU32(c.S0 + 60u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 60u, c.S1);
            }
            else
            {
            	psmemory.WriteU32(c.S0 + 60u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 60u, c.S1);
            	c.V0 = psmemory.ReadU32(c.S0 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            	tmp_11 = c.S2;
            	tmp_12 = c.V0;
            	// This keeps the smallest A2 seen. With offset 0 holding 7 after startup, a call
            	// with A2 = 3 stores 3 at offset 0 and A1 at offset 4; a later A2 = 5 leaves them
            	// alone, and equal values are not replaced.
            	c.V0 = (((int)tmp_11 < (int)tmp_12) ? 1u : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, tmp_11, tmp_12);
                if (c.V0 != 0u)
                {
            		psmemory.WriteU32(c.S0 + 0u, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0, c.S2);
            		psmemory.WriteU32(c.S0 + 4u, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 4u, c.S3);
                }
            }
        	// RA and S0 to S3 are reloaded from the frame before the 40 bytes are released, so the
        	// caller sees its saved registers intact.
        	c.RA = psmemory.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        	c.S3 = psmemory.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        	c.S2 = psmemory.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        	c.S1 = psmemory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        	c.S0 = psmemory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp_13;
        	tmp_13 = c.SP;
        	c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, tmp_13);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(361)]
        public static void AIScript_ProcessActionsAndReactions__FP10AIScript_ti(CpuContext c, IMemory m)
        {
            // Dispatch uses slot 361 in the same way; what processing happens is decided by the
            // hook or the _Orig body.
            var hook = __HookSlots[361];
            if (hook != null) { hook(c, m); return; }
            AIScript_ProcessActionsAndReactions__FP10AIScript_ti_Orig(c, m);
        }
    }
}
