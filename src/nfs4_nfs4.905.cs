#nullable enable
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // hook_implementation
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_read_Orig(CpuContext c, IMemory m)
        {
            // An IMemory that is not a PSMemory throws InvalidCastException here.
            PSMemory ram = (PSMemory)m;
            uint SP_in = c.SP;
            // allocate_stack begin
            c.SP = c.SP - 48;
            // Each Pgxp call shadows the operation above it and runs only while CPU tracking is
            // on. It receives the new value and, where needed, the old one.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(gpr.SP, gpr.SP, -48, c.SP, SP_in);
            // allocate_stack end

            // save_reg begin
            ram.WriteU32(c.SP + 20, c.S1);
            // S1 has to be saved before the load below overwrites it. Every callee-saved register
            // is stored in the frame before its first reuse and restored before return.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S1, c.SP + 20, c.S1);
            // save_reg end

            // load_reg begin
            c.S1 = ram.ReadU32(c.SP + 64);
            // 64 is the 48-byte frame plus 16, which is the caller's stack slot for the fifth
            // argument under the MIPS o32 convention. If the frame size changes, this offset must
            // change with it.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S1, c.SP + 64, c.S1);
            // load_reg end

            // save_reg begin
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S0, c.SP + 16, c.S0);
            // save_reg end

            // load_reg begin
            c.S0 = ram.ReadU32(c.SP + 68);
            // Sixth argument, from the caller's SP+20.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S0, c.SP + 68, c.S0);
            // load_reg end

            // save_reg begin
            ram.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S4, c.SP + 32, c.S4);
            // save_reg end

            // move begin
            c.S4 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S4, gpr.A0, c.S4);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S5, c.SP + 36, c.S5);
            // save_reg end

            // move begin
            c.S5 = c.A1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S5, gpr.A1, c.S5);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S6, c.SP + 40, c.S6);
            // save_reg end

            // move begin
            c.S6 = c.A2;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S6, gpr.A2, c.S6);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S3, c.SP + 28, c.S3);
            // save_reg end

            // move begin
            c.S3 = c.A3;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S3, gpr.A3, c.S3);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.RA, c.SP + 44, c.RA);
            // save_reg end

            // save_reg begin
            ram.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S2, c.SP + 24, c.S2);
            // save_reg end

            // load_address begin
            c.RA = 2148454024u;
            // RA holds the guest return address before each call, as a jal would leave it, because
            // the callee may save it to its own frame.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.RA, c.RA);
            // load_address end

            // spec begin
            reserveop(c, m);
            // spec end

            // load_address begin
            c.V1 = 4279173120u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(gpr.V1, c.V1);
            // load_address end

            // move begin
            c.S2 = c.V0;
            // reserveop returns the request record in V0. It is kept in S2 because V0 is reused
            // for the header and for the result.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S2, gpr.V0, c.S2);
            // move end

            // load begin
            c.V0 = ram.ReadU32(c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.V0, c.S2, c.V0);
            // load end

            // alu begin
            {
                // The mask built here is 0xFF0FFFFF. The AND below clears bits 20 to 23 of the
                // header word and keeps every other bit.
                uint imm = (uint)(ushort)65535;
                uint rs = c.V1;
                uint result = rs | imm;
                c.V1 = result;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(gpr.V1, gpr.V1, unchecked((ushort)imm), result, rs);
            }
            // alu end

            // bitwise begin
            {
                uint rs = c.V0;
                uint rt = c.V1;
                c.V0 = rs & rt;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(gpr.V0, gpr.V0, gpr.V1, c.V0, rs, rt);
            }
            // bitwise end

            // load_address begin
            c.V1 = 4194304u;
            // ORing 0x00400000 sets that cleared field to 4. Example: header 0x12F45678 becomes
            // 0x12045678, then 0x12445678.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(gpr.V1, c.V1);
            // load_address end

            // bitwise begin
            {
                uint rs = c.V0;
                uint rt = c.V1;
                c.V0 = rs | rt;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(gpr.V0, gpr.V0, gpr.V1, c.V0, rs, rt);
            }
            // bitwise end

            // store begin
            ram.WriteU32(c.S2, c.V0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.V0, c.S2, c.V0);
            // store end

            // store begin
            ram.WriteU32(c.S2 + 20, c.S0);
            // Offset 20 gets the sixth argument and offset 16 the fifth, on both paths.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S0, c.S2 + 20, c.S0);
            // store end

            if ((c.S4 != 0))
            {
                // store begin
                ram.WriteU32(c.S2 + 16, c.S1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S1, c.S2 + 16, c.S1);
                // store end

            }
            else
            {
                // store begin
                ram.WriteU32(c.S2 + 16, c.S1);
                // This repeats the store of the other path, so the record is filled before
                // func_800EDA30 sees it.
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S1, c.S2 + 16, c.S1);
                // store end

                // load_immediate begin
                c.V0 = 6u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.V0, c.V0);
                // load_immediate end

                // store begin
                ram.WriteU32(c.S2 + 12, c.V0);
                // Offset 12 gets 6, and func_800EDA30 runs, only when A0 is zero.
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.V0, c.S2 + 12, c.V0);
                // store end

                // move begin
                c.A0 = c.S2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
                // move end

                // load_address begin
                c.RA = 2148454084u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.RA, c.RA);
                // load_address end

                func_800EDA30(c, m);
            }

            // store begin
            ram.WriteU32(c.S2 + 36, c.S4);
            // Offset 36 keeps A0 as given, zero included.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S4, c.S2 + 36, c.S4);
            // store end

            // load begin
            c.A0 = ram.ReadU32(c.S4 + 4);
            // Reads the word at offset 4 of the object passed in A0. The range A1..A1+A3 is
            // checked against this bound.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.A0, c.S4 + 4, c.A0);
            // load end

            // alu begin
            {
                // This is the end of the requested range, A1 + A3, in 32-bit wrapping arithmetic.
                uint rd = c.S5 + c.S3;
                c.V0 = rd;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(gpr.V0, gpr.S5, gpr.S3, rd, c.S5, c.S3);
            }
            // alu end

            // alu begin
            {
                // signed slt
                uint rs = c.A0;
                uint rt = c.V0;
                int a = unchecked((int)rs);
                int b = unchecked((int)rt);
                // This is a signed compare. A bound or an end at or above 0x80000000 counts as
                // negative, and an A1 + A3 that wraps into that range compares low, so no clamp
                // happens.
                uint res = (a < b) ? 1u : 0u;
                c.V0 = res;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(gpr.V0, gpr.A0, gpr.V0, res, rs, rt);
            }
            // alu end

            if ((c.V0 != 0))
            {
                // alu begin
                {
                    // When the range runs past that bound, the count becomes bound minus start.
                    // Example: bound 1000, A1 800, A3 500 gives an end of 1300, so the count is
                    // cut to 200.
                    uint rd = c.A0 - c.S5;
                    c.S3 = rd;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(gpr.S3, gpr.A0, gpr.S5, rd, c.A0, c.S5);
                }
                // alu end

                if ((!((((int)(c.S3)) >= 0))))
                {
                    // move begin
                    c.A0 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
                    // move end

                    // move begin
                    c.S3 = 0;
                    // A start beyond the bound makes the difference negative, and it is clamped to
                    // 0 rather than stored as a huge unsigned count. Example: bound 1000, A1 1200
                    // gives -200, stored as 0.
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S3, gpr.ZERO, c.S3);
                    // move end

                    // move begin
                    c.A0 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
                    // move end

                }
                else
                {
                    // move begin
                    c.A0 = c.S2;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
                    // move end

                }
            }
            else
            {
                // move begin
                c.A0 = c.S2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
                // move end

            }

            // store begin
            ram.WriteU32(c.S2 + 28, c.S3);
            // Offset 28 takes A3 or its clamped value, 32 takes A2 and 24 takes A1. All are
            // written before the command starts.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S3, c.S2 + 28, c.S3);
            // store end

            // store begin
            ram.WriteU32(c.S2 + 32, c.S6);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S6, c.S2 + 32, c.S6);
            // store end

            // store begin
            ram.WriteU32(c.S2 + 24, c.S5);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S5, c.S2 + 24, c.S5);
            // store end

            // load_address begin
            c.RA = 2148454144u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.RA, c.RA);
            // load_address end

            iFILE_ExecCommand(c, m);
            // load begin
            c.V0 = ram.ReadU32(c.S2);
            // The result in V0 is the header word read back after iFILE_ExecCommand. It reports
            // what the command left there, not the value stored earlier.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.V0, c.S2, c.V0);
            // load end

            // load begin
            c.RA = ram.ReadU32(c.SP + 44);
            // Registers come back from the slots they were saved to, and RA from +44 returns
            // control to the caller.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.RA, c.SP + 44, c.RA);
            // load end

            // load begin
            c.S6 = ram.ReadU32(c.SP + 40);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S6, c.SP + 40, c.S6);
            // load end

            // load begin
            c.S5 = ram.ReadU32(c.SP + 36);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S5, c.SP + 36, c.S5);
            // load end

            // load begin
            c.S4 = ram.ReadU32(c.SP + 32);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S4, c.SP + 32, c.S4);
            // load end

            // load begin
            c.S3 = ram.ReadU32(c.SP + 28);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S3, c.SP + 28, c.S3);
            // load end

            // load begin
            c.S2 = ram.ReadU32(c.SP + 24);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S2, c.SP + 24, c.S2);
            // load end

            // load begin
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S1, c.SP + 20, c.S1);
            // load end

            // load begin
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S0, c.SP + 16, c.S0);
            // load end

            // deallocate_stack begin
            c.SP = c.SP + 48;
            // SP is already updated, so c.SP - 48 recovers the value before the add for tracking.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(gpr.SP, gpr.SP, 48, c.SP, c.SP - 48);
            // deallocate_stack end

            return;
        }

        // hook_site
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1913)]
        public static void FILE_size(CpuContext c, IMemory m)
        {
            // A hook registered in slot 1913 replaces the routine entirely, and FILE_size_Orig
            // then never runs. The index must match the HookSlot attribute.
            var h = __HookSlots[1913];
            if (h != null) { h(c, m); return; }
            FILE_size_Orig(c, m);
        }

        // hook_implementation
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_size_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint SP_in = c.SP;
            // allocate_stack begin
            c.SP = c.SP - 40;
            // 40-byte frame, with saved registers in the slots from +16 to +32.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(gpr.SP, gpr.SP, -40, c.SP, SP_in);
            // allocate_stack end

            // save_reg begin
            ram.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S3, c.SP + 28, c.S3);
            // save_reg end

            // move begin
            c.S3 = c.A0;
            // A0 must be copied to S3 before A0 is reused for the header mask.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S3, gpr.A0, c.S3);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S1, c.SP + 20, c.S1);
            // save_reg end

            // move begin
            c.S1 = c.A1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S1, gpr.A1, c.S1);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S0, c.SP + 16, c.S0);
            // save_reg end

            // move begin
            c.S0 = c.A2;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S0, gpr.A2, c.S0);
            // move end

            // save_reg begin
            ram.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.RA, c.SP + 32, c.RA);
            // save_reg end

            // save_reg begin
            ram.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S2, c.SP + 24, c.S2);
            // save_reg end

            // load_address begin
            c.RA = 2148454228u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.RA, c.RA);
            // load_address end

            // spec begin
            reserveop(c, m);
            // spec end

            // load_address begin
            c.A0 = 4279173120u;
            // The mask is built in A0 here, so from this point the caller's A0 survives only in
            // S3.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(gpr.A0, c.A0);
            // load_address end

            // move begin
            c.S2 = c.V0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.S2, gpr.V0, c.S2);
            // move end

            // alu begin
            {
                uint imm = (uint)(ushort)65535;
                uint rs = c.A0;
                uint result = rs | imm;
                c.A0 = result;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(gpr.A0, gpr.A0, unchecked((ushort)imm), result, rs);
            }
            // alu end

            // load begin
            c.V1 = ram.ReadU32(c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.V1, c.S2, c.V1);
            // load end

            // load_address begin
            c.V0 = 6291456u;
            // 0x00600000 sets the same bits 20 to 23 to 6 here, where FILE_read sets them to 4.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(gpr.V0, c.V0);
            // load_address end

            // store begin
            ram.WriteU32(c.S2 + 20, c.S0);
            // Unlike FILE_read, offsets 20 and 16 take A2 and A1 directly, and no stack arguments
            // are read.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S0, c.S2 + 20, c.S0);
            // store end

            // store begin
            ram.WriteU32(c.S2 + 16, c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S1, c.S2 + 16, c.S1);
            // store end

            // bitwise begin
            {
                uint rs = c.V1;
                uint rt = c.A0;
                c.V1 = rs & rt;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(gpr.V1, gpr.V1, gpr.A0, c.V1, rs, rt);
            }
            // bitwise end

            // bitwise begin
            {
                uint rs = c.V1;
                uint rt = c.V0;
                c.V1 = rs | rt;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(gpr.V1, gpr.V1, gpr.V0, c.V1, rs, rt);
            }
            // bitwise end

            if ((c.S3 != 0))
            {
                // store begin
                ram.WriteU32(c.S2, c.V1);
                // The header is written on both paths, after the field update.
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.V1, c.S2, c.V1);
                // store end

            }
            else
            {
                // store begin
                ram.WriteU32(c.S2, c.V1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.V1, c.S2, c.V1);
                // store end

                // load_immediate begin
                c.V0 = 6u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.V0, c.V0);
                // load_immediate end

                // store begin
                ram.WriteU32(c.S2 + 12, c.V0);
                // As in FILE_read, offset 12 gets 6, and func_800EDA30 runs, only when A0 is zero.
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.V0, c.S2 + 12, c.V0);
                // store end

                // move begin
                c.A0 = c.S2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
                // move end

                // load_address begin
                c.RA = 2148454288u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.RA, c.RA);
                // load_address end

                func_800EDA30(c, m);
            }

            // move begin
            c.A0 = c.S2;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(gpr.A0, gpr.S2, c.A0);
            // move end

            // store begin
            ram.WriteU32(c.S2 + 36, c.S3);
            // Offset 36 keeps A0 as given, zero included.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(gpr.S3, c.S2 + 36, c.S3);
            // store end

            // load_address begin
            c.RA = 2148454300u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(gpr.RA, c.RA);
            // load_address end

            iFILE_ExecCommand(c, m);
            // load begin
            c.V0 = ram.ReadU32(c.S2);
            // Returns the header word read back after iFILE_ExecCommand.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.V0, c.S2, c.V0);
            // load end

            // load begin
            c.RA = ram.ReadU32(c.SP + 32);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.RA, c.SP + 32, c.RA);
            // load end

            // load begin
            c.S3 = ram.ReadU32(c.SP + 28);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S3, c.SP + 28, c.S3);
            // load end

            // load begin
            c.S2 = ram.ReadU32(c.SP + 24);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S2, c.SP + 24, c.S2);
            // load end

            // load begin
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S1, c.SP + 20, c.S1);
            // load end

            // load begin
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(gpr.S0, c.SP + 16, c.S0);
            // load end

            // deallocate_stack begin
            c.SP = c.SP + 40;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(gpr.SP, gpr.SP, 40, c.SP, c.SP - 40);
            // deallocate_stack end

            return;
        }

        // hook_site
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1914)]
        public static void iFILE_addbigreadcallback(CpuContext c, IMemory m)
        {
            // Same pattern for slot 1914: a registered hook runs instead of
            // iFILE_addbigreadcallback_Orig.
            var h = __HookSlots[1914];
            if (h != null) { h(c, m); return; }
            iFILE_addbigreadcallback_Orig(c, m);
        }
    }
}

// MIPS register numbers for the PGXP calls in this file.
file static class gpr { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, SP = 29, RA = 31; }
