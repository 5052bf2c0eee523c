/*
 * Emulates two routines of a MIPS-style CPU over a CpuContext register set and PSMemory. Each
 * routine has a public entry that hands control to a delegate from __HookSlots when one is set,
 * and otherwise runs the matching _Orig body. func_8002B750_front_Orig turns a byte setting into a
 * music volume for AudioMus_Volume__Fi, copies several bytes and one halfword into a structure
 * addressed from S0, then copies seven bytes for each of two slots. SetLicensePlate__Fv_Orig
 * writes, for slots 0 and 1, text from PlayerName__Fi into entries 8 bytes apart, upper-cases it,
 * and passes it to the license routines. Both bodies lower SP, spill the S registers and RA they
 * overwrite, restore them before raising SP, and mirror each step to PgxpCpu when Pgxp.CpuTracking
 * is set.
 */
#pragma warning disable 8600, 8601, 8602, 8603, 8604, 8605, 8625
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// The number in HookSlot is the same one the body below uses to index __HookSlots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(449)]
        public static void func_8002B750_front(CpuContext c, IMemory m)
        {
            // A non-null delegate replaces the whole routine: it gets the same context and memory
            // and the _Orig body is skipped, so the hook itself must leave registers, stack and
            // memory as callers expect.
            System.Action<CpuContext, IMemory> h = __HookSlots[449];
            if (h != null) { h(c, m); return; }
            func_8002B750_front_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B750_front_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // Reserves a 24-byte frame; offset 16 holds S0 and offset 20 holds RA until the
            // epilogue reads them back.
            var SP = c.SP; c.SP -= 24u;
            // Every Pgxp call mirrors the operation just before it, with MIPS register numbers (29
            // is SP, 16 is S0, 31 is RA) and the new and old values, and runs only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(short)-24, c.SP, SP); }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // S0 is built in two steps (upper constant here, +22712 below) into the base for every
            // store that follows, including those in the loop; its caller's value was spilled
            // first because it is callee-saved.
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The setting is one byte read 9916 below the constant in V0; it is stored unchanged
            // at S0+833 before being turned into a volume.
            c.V0 = ram.ReadU8(c.V0 - 9916u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            var s0 = c.S0; c.S0 += 22712u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(ushort)22712, c.S0, s0); }
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            ram.WriteU8(c.S0 + 833u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 833u, c.V0); }
            var __v0 = c.V0; c.V0 &= 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(ushort)255, c.V0, __v0); }
            // The shifts and adds give A0 = (35*V0)>>6, since (V0<<3)+V0 is 9V0, <<2 makes 36V0
            // and subtracting V0 leaves 35V0. With V0 masked to 0..255, V0=64 gives 2240>>6=35 and
            // V0=255 gives 8925>>6=139, so A0 stays in 0..139.
            var __v1 = c.V0; c.A0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, __v1); }
            var a0 = c.A0; var v0 = c.V0; c.A0 = a0 + v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, a0, v0); }
            var __a1 = c.A0; c.A0 <<= 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, __a1); }
            var a02 = c.A0; var v02 = c.V0; c.A0 = a02 - v02;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, a02, v02); }
            var __acc = c.A0; c.A0 = (uint)((int)c.A0 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 6, c.A0, __acc); }
            // RA is loaded with a fixed return address before each call, as a MIPS jump-and-link
            // would set it, so code that reads or saves RA during the call sees that value.
            c.RA = 2147661708u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The volume is the only argument, in A0; V0, V1, the A registers and T registers are
            // all reloaded after this call, while S0 is relied on to survive it.
            nfs4_nfs4.AudioMus_Volume__Fi(c, m);
            c.T2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A2 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var __v02 = c.V0; c.V0 = c.V0 + 17572u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(ushort)17572, c.V0, __v02); }
            // Four bytes read at 4-byte steps below the same constant go to S0+834, 836, 835 and
            // 837: the second and third source bytes land at 836 and 835, not in sequence.
            c.V1 = ram.ReadU8(c.V1 - 9912u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A0 = ram.ReadU8(c.A0 - 9908u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A1 = ram.ReadU8(c.A1 - 9904u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            c.A2 = ram.ReadU8(c.A2 - 9900u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            // A3 takes a 16-bit value from V0+184, stored at S0+90, and T0 a byte from V0+236,
            // stored at S0+838; T1 starts as a copy of V0 and is the loop's moving source pointer.
            c.A3 = ram.ReadU16(c.V0 + 184u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.V0 + 184u, c.A3); }
            c.T0 = ram.ReadU8(c.V0 + 236u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 2, c.T1); }
            ram.WriteU8(c.S0 + 834u, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 834u, c.V1); }
            ram.WriteU8(c.S0 + 836u, (byte)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 836u, c.A0); }
            ram.WriteU8(c.S0 + 835u, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 835u, c.A1); }
            ram.WriteU8(c.S0 + 837u, (byte)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 837u, c.A2); }
            ram.WriteU16(c.S0 + 90u, (ushort)c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.S0 + 90u, c.A3); }
            ram.WriteU8(c.S0 + 838u, (byte)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 838u, c.T0); }
            // Runs exactly twice, for T2=0 and T2=1. Each pass copies bytes from T1+96, 104, 112,
            // 120, 128, 168 and 176 into S0+T2+866, 843, 841, 847, 845, 857 and 859, so the source
            // steps 4 bytes per slot and the destination 1 byte. Pass 0 copies V0+96 to S0+866;
            // pass 1 copies V0+100 to S0+867.
            while (true)
            {
                // Interrupts.Poll runs at the head of every pass, before that pass reads anything.
                Interrupts.Poll(c, m);
                
                c.V0 = ram.ReadU8(c.T1 + 96u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                var t2a = c.T2; var s0b = c.S0; c.V1 = t2a + s0b;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 10, 16, c.V1, t2a, s0b); }
                ram.WriteU8(c.V1 + 866u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 866u, c.V0); }
                c.V0 = ram.ReadU8(c.T1 + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.V1 + 843u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 843u, c.V0); }
                c.V0 = ram.ReadU8(c.T1 + 112u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.V1 + 841u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 841u, c.V0); }
                c.V0 = ram.ReadU8(c.T1 + 120u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.V1 + 847u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 847u, c.V0); }
                c.V0 = ram.ReadU8(c.T1 + 128u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.V1 + 845u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 845u, c.V0); }
                c.V0 = ram.ReadU8(c.T1 + 168u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // T2 is incremented mid-pass, but V1 already holds the old T2+S0, so the last two
                // stores of the pass still target the current slot.
                var __t2b = c.T2; c.T2 = c.T2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)(short)1, c.T2, __t2b); }
                ram.WriteU8(c.V1 + 857u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 857u, c.V0); }
                c.V0 = ram.ReadU8(c.T1 + 176u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.V1 + 859u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 859u, c.V0); }
                // A signed T2<2 decides the exit, and the break comes before T1 is advanced.
                var __t2c = c.T2; c.V0 = (uint)((int)c.T2 < (int)2u ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 10, (short)(short)2, c.V0, __t2c); }
                if (c.V0 == 0u) break;
                var __t1b = c.T1; c.T1 = c.T1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)(short)4, c.T1, __t1b); }
            }
            // This final +4 leaves T1 8 bytes past its start after the two passes, as if it had
            // advanced on every pass.
            var __t1c = c.T1; c.T1 = c.T1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)(short)4, c.T1, __t1c); }
            // RA and S0 are read back through SP, so both loads must come before the frame is
            // released.
            c.RA = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var sp24 = c.SP; c.SP = sp24 + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(short)24, c.SP, sp24); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(450)]
        public static void SetLicensePlate__Fv(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> h = __HookSlots[450];
            if (h != null) { h(c, m); return; }
            SetLicensePlate__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLicensePlate__Fv_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // A 40-byte frame holds S0 at 16, S1 at 20, S2 at 24, S3 at 28 and RA at 32; all five
            // are overwritten below and restored at the end.
            var SP = c.SP; c.SP -= 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(short)-40, c.SP, SP); }
            ram.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            // S2 is the slot counter, starting at 0; the counter, index, entry pointer and table
            // base live in S registers so they persist across the five calls of each pass.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            ram.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            // S3 is the table base, 23612 above the constant in V0; each slot's entry lies 8 bytes
            // further on.
            var __v0 = c.V0; c.S3 = c.V0 + 23612u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, (short)(ushort)23612, c.S3, __v0); }
            ram.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // S1 holds the counter shifted left by 16. The arithmetic >>16 at the top of each pass
            // turns it into the counter sign-extended from 16 bits: a counter of 1 gives 1, while
            // 0x8000 would give -32768.
            var __s2 = c.S2; c.S1 = c.S2 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 18, 16, c.S1, __s2); }
            while (true)
            {
                Interrupts.Poll(c, m);
                
                var __s1 = c.S1; c.S1 = (uint)((int)c.S1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 16, c.S1, __s1); }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2147661952u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The slot index in A0 is the only argument; the result returned in V0 becomes
                // sprintf's second argument.
                PlayerName__Fi(c, m);
                // S0 = index*8 + S3 picks the slot's entry, S3 for slot 0 and S3+8 for slot 1; it
                // is sprintf's destination and the A0 argument of the next two calls.
                var __s12 = c.S1; c.S0 = c.S1 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 3, c.S0, __s12); }
                var s0 = c.S0; var s3 = c.S3; c.S0 = s0 + s3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 19, c.S0, s0, s3); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                c.RA = 2147661972u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.sprintf(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147661980u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Runs on the buffer sprintf just filled, so it works on the newly written text.
                StatTool_UpperCaseItKeepingInMindThoseBloodySpecialCharacters__FPc(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147661988u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Reaches the routine at a fixed address through Dispatcher.Call instead of a
                // direct C# call, again with the entry pointer in A0.
                Dispatcher.Call(c, m, 2147641712u);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2147661996u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // CleanUpLicense for the slot takes only the index in A0 and runs before
                // CreateLicense for the same slot, which gets A0=entry, A1=0, A2=index.
                nfs4_nfs4.CarIO_CleanUpLicense__Fi(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                c.RA = 2147662012u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.CarIO_CreateLicense__FPcii(c, m);
                // The counter is incremented, sign-extended from 16 bits by the <<16 and >>16
                // pair, and compared signed against 2; starting from 0, the loop ends after slots
                // 0 and 1.
                var s2 = c.S2; c.V0 = c.S2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, (short)(short)1, c.V0, s2); }
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                var __v02 = c.V0; c.V0 <<= 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __v02); }
                var __acc = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __acc); }
                var acc2 = c.V0; c.V0 = (uint)((int)c.V0 < (int)2u ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)(short)2, c.V0, acc2); }
                if (c.V0 == 0u) break;
                // Prepares S1 for the next pass, whose first step shifts it back down to the
                // index.
                var s2b = c.S2; c.S1 = c.S2 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 18, 16, c.S1, s2b); }
            }
            var s2c = c.S2; c.S1 = c.S2 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 18, 16, c.S1, s2c); }
            // RA, S3, S2, S1 and S0 are read back through SP before the 40 bytes are released, so
            // callers see their S registers unchanged.
            c.RA = ram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S3 = ram.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var sp40 = c.SP; c.SP = sp40 + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(short)40, c.SP, sp40); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(451)]
        public static void SetPlayList__Fi(CpuContext c, IMemory m)
        {
            // A delegate in slot 451 replaces the call; otherwise SetPlayList__Fi_Orig runs with
            // the same context and memory.
            System.Action<CpuContext, IMemory> h = __HookSlots[451];
            if (h != null) { h(c, m); return; }
            SetPlayList__Fi_Orig(c, m);
        }
    }
}
