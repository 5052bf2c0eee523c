/*
 * Builds and releases a 64-byte video record in PSMemory, driving a shared CpuContext in the MIPS
 * manner: arguments arrive in A0–A3 plus a stack slot, results leave in V0, and callee-saved
 * registers are spilled to a stack frame and reloaded before return. VIDEO_create__Fiiiii_Orig
 * formats a name, waits until an asynchronous read reports a nonzero status, reserves the record
 * and a second buffer, opens and filters a stream, and sets up decoder state, then returns the
 * record pointer in V0. VIDEO_destroy__Fi takes that pointer and acts only while the tag written
 * by create is still at offset 0. VIDEO_destroy__Fi and VIDEO_spoolfile__FiPc first check
 * __HookSlots and run a registered handler instead of the built-in body. Whenever Pgxp.CpuTracking
 * is on, each register and memory step is also reported to PgxpCpu using MIPS register numbers.
 */
namespace Recompiled {
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Modding;
    public static partial class nfs4_front {
        /// <summary>
        /// Creates the record from five inputs: A0 and A1 are kept at offsets 4 and 8 and passed to
        /// initmdec, A2 is the divisor given to rdiv, A3 goes to the second reservememadr call and
        /// to STREAM_create, and the fifth argument, read from the caller's frame, is the last
        /// argument of both reservememadr calls and of initmdec.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void VIDEO_create__Fiiiii_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint tmp_0 = c.SP;
            // The 144-byte frame holds the outgoing fifth-argument slot at SP+16, the sprintf
            // buffer at SP+48 to SP+111, and the saved S0–S5 and RA at SP+112 to SP+139.
            c.SP = c.SP - 144u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-144)), c.SP, tmp_0);
            }
            mem.WriteU32(c.SP + 116u, (uint)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 116u, c.S1);
            }
            // The fifth argument sits 16 bytes into the caller's frame, which is SP+144+16 =
            // SP+160 now that this frame is open.
            c.S1 = mem.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 160u, c.S1);
            }
            mem.WriteU32(c.SP + 124u, (uint)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 124u, c.S3);
            }
            // Each argument is moved into a callee-saved register right after that register's old
            // value is spilled, so the arguments survive every call below.
            c.S3 = unchecked((uint)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 4, unchecked((uint)c.S3));
            }
            mem.WriteU32(c.SP + 128u, (uint)c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 128u, c.S4);
            }
            c.S4 = unchecked((uint)c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 5, unchecked((uint)c.S4));
            }
            mem.WriteU32(c.SP + 132u, (uint)c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 132u, c.S5);
            }
            c.S5 = unchecked((uint)c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 6, unchecked((uint)c.S5));
            }
            mem.WriteU32(c.SP + 120u, (uint)c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 120u, c.S2);
            }
            c.S2 = unchecked((uint)c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 7, unchecked((uint)c.S2));
            }
            mem.WriteU32(c.SP + 136u, (uint)c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 136u, c.RA);
            }
            mem.WriteU32(c.SP + 112u, (uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 112u, c.S0);
            }
            // Before each call RA is loaded with the address the callee would return to, so any
            // code that reads or saves RA sees the expected value.
            c.RA = 2147815912;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Platform_ResetDCTBuffer__Fv(c, m);
            uint tmp_1 = c.SP;
            // sprintf writes into the frame buffer at SP+48, using the template at
            // 0x80010000+10360 and the word stored at 0x80110000+30624; the filled buffer is then
            // handed to func_800F2170 with a second pointer.
            c.S0 = c.SP + 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 29, unchecked((short)48), c.S0, tmp_1);
            }
            c.A0 = unchecked((uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, unchecked((uint)c.A0));
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A1 = 2147549184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A2 = mem.ReadU32(c.V0 + 30624u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.V0 + 30624u, c.A2);
            }
            uint tmp_2 = c.A1;
            c.A1 = c.A1 + 10360u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)10360), c.A1, tmp_2);
            }
            c.RA = 2147815940;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            c.A0 = unchecked((uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, unchecked((uint)c.A0));
            }
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            uint tmp_3 = c.A1;
            c.A1 = c.A1 + 21292u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)21292), c.A1, tmp_3);
            }
            c.RA = 2147815956;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.func_800F2170(c, m);
            // func_800F2170's V0 is kept in S0 because the wait loop passes it to
            // getasyncreadstatus on every pass.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, unchecked((uint)c.S0));
            }
            // Waits until getasyncreadstatus returns nonzero; each pass first polls interrupts and
            // then calls systemtask(0). A nonzero status is the only way out, so a read that never
            // completes keeps this method here.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = unchecked((uint)c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, unchecked((uint)c.A0));
                }
                c.RA = 2147815968;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.getasyncreadstatus(c, m);
                if (c.V0 != 0) {
                    // A0's upper half is loaded on the exit path because the code after the loop
                    // adds 10372 to it to build the first reservememadr argument.
                    c.A0 = 2147549184;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    break;
                }
                c.A0 = 2147549184;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                // On the waiting path A0 is reset to 0, the argument given to systemtask.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, unchecked((uint)c.A0));
                }
                c.RA = 2147815984;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.systemtask(c, m);
            }
            // reservememadr(0x80010000+10372, 64, fifth argument) returns the record; S0 holds it
            // for the rest of the method and it is the value returned.
            uint tmp_4 = c.A0;
            c.A0 = c.A0 + 10372u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)10372), c.A0, tmp_4);
            }
            c.A1 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = unchecked((uint)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 17, unchecked((uint)c.A2));
            }
            c.RA = 2147816008;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.reservememadr(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, unchecked((uint)c.S0));
            }
            c.A0 = unchecked((uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, unchecked((uint)c.A0));
            }
            c.A1 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2147816024;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // func_800F24D4 receives the new record together with the same size, 64.
            nfs4_nfs4.func_800F24D4(c, m);
            // The tag assembled here goes to record offset 0; VIDEO_destroy__Fi builds the same
            // constant and releases anything only if the tag still matches.
            c.V0 = 1464074240u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tmp_5 = c.V0;
            c.V0 = c.V0 | 18774u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, unchecked((ushort)18774), c.V0, tmp_5);
            }
            c.A0 = 2147549184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            uint tmp_6 = c.A0;
            c.A0 = c.A0 + 10384u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)10384), c.A0, tmp_6);
            }
            c.A1 = unchecked((uint)c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, unchecked((uint)c.A1));
            }
            c.A2 = unchecked((uint)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 17, unchecked((uint)c.A2));
            }
            // Record layout: +0 tag, +4 first argument, +8 second argument, +12 second buffer, +16
            // initmdec result, +24 stream, +28 zero, +48 rdiv result; every offset lies inside the
            // 64 bytes reserved.
            mem.WriteU32(c.S0, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            mem.WriteU32(c.S0 + 4u, (uint)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.S0 + 4u, c.S3);
            }
            mem.WriteU32(c.S0 + 8u, (uint)c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.S0 + 8u, c.S4);
            }
            c.RA = 2147816064;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The second reservememadr call uses the template at 0x80010000+10384, the fourth
            // argument and the fifth argument; its result is stored at +12 and then reloaded into
            // A3.
            nfs4_nfs4.reservememadr(c, m);
            c.A0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            c.A1 = unchecked((uint)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 4, unchecked((uint)c.A1));
            }
            mem.WriteU32(c.S0 + 12u, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            }
            // Storing the fourth argument at SP+16 fills the outgoing fifth slot, so STREAM_create
            // receives (2, 2, 2, buffer at +12, fourth argument).
            mem.WriteU32(c.SP + 16u, (uint)c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 16u, c.S2);
            }
            c.A3 = mem.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.S0 + 12u, c.A3);
            }
            c.A2 = unchecked((uint)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 4, unchecked((uint)c.A2));
            }
            c.RA = 2147816092;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.STREAM_create(c, m);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 65535u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(6, 0, unchecked((ushort)65535), c.A2, 0u);
            }
            // The stream handle is saved at +24 before reuse; SP+16 is then overwritten with 2, so
            // STREAM_setfilter receives (stream, 1, 65535, 17235, 2).
            mem.WriteU32(c.S0 + 24u, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.SP + 16u, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.A0 = mem.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
            }
            c.A3 = 17235u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(7, c.A3);
            }
            c.RA = 2147816124;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.STREAM_setfilter(c, m);
            // initmdec(first argument, second argument, word at 0x80140000-4240, fifth argument);
            // its V0 is stored at +16 a few steps later, untouched in between, and
            // VIDEO_destroy__Fi passes it to restoremdec.
            c.A0 = unchecked((uint)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 19, unchecked((uint)c.A0));
            }
            c.A1 = unchecked((uint)c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 20, unchecked((uint)c.A1));
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A2 = mem.ReadU32(c.V0 - 4240u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.V0 - 4240u, c.A2);
            }
            c.A3 = unchecked((uint)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 17, unchecked((uint)c.A3));
            }
            c.RA = 2147816148;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            initmdec(c, m);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A0 = mem.ReadU32(c.V1 - 4188u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V1 - 4188u, c.A0);
            }
            // fixedmult gets the word at 0x80140000-4188 shifted left by 16 and 655360, which is
            // 10 << 16; for a word of 3 the first argument is 196608. Bits above the low 16 of the
            // loaded word are lost in the shift.
            c.A1 = 655360u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            mem.WriteU32(c.S0 + 16u, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            }
            uint tmp_8 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 16, c.A0, tmp_8);
            }
            c.RA = 2147816172;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.fixedmult(c, m);
            c.A0 = unchecked((uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 2, unchecked((uint)c.A0));
            }
            c.A1 = unchecked((uint)c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 21, unchecked((uint)c.A1));
            }
            c.RA = 2147816184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // rdiv takes fixedmult's result and the third argument; its result is stored at +48.
            nfs4_nfs4.rdiv(c, m);
            mem.WriteU32(c.S0 + 48u, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 48u, c.V0);
            }
            // V0 carries the record pointer back to the caller and also serves as the base for
            // clearing +28.
            c.V0 = unchecked((uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 16, unchecked((uint)c.V0));
            }
            mem.WriteU32(c.V0 + 28u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 28u, 0u);
            }
            // Callee-saved registers and RA are restored from the same frame slots they were saved
            // to, and only then is the frame released.
            c.RA = mem.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 136u, c.RA);
            }
            c.S5 = mem.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 132u, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 128u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 124u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 120u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 116u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 112u, c.S0);
            }
            uint tmp_9 = c.SP;
            c.SP = c.SP + 144u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)144), c.SP, tmp_9);
            }
            return;
        }
        /// <summary>
        /// Slot 920 in __HookSlots, when set, receives the same context and memory and fully
        /// replaces VIDEO_destroy__Fi_Orig; otherwise the built-in body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(920)]
        public static void VIDEO_destroy__Fi(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> slot = __HookSlots[920];
            if (slot != null) {
                slot(c, m);
                return;
            }
            VIDEO_destroy__Fi_Orig(c, m);
            return;
        }
        /// <summary>
        /// Releases a record whose pointer is in A0, in reverse order of creation: decoder state
        /// (+16), stream (+24), then the buffer at +12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void VIDEO_destroy__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint tmp_0 = c.SP;
            // The 24-byte frame saves S0 at SP+16 and RA at SP+20; S0 holds the record across the
            // three release calls.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp_0);
            }
            mem.WriteU32(c.SP + 16u, (uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = unchecked((uint)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, unchecked((uint)c.S0));
            }
            c.V1 = 1464074240u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            mem.WriteU32(c.SP + 20u, (uint)c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            // The word at offset 0 is compared with the tag VIDEO_create__Fiiiii_Orig writes. Any
            // other value, including the 0 left by an earlier destroy, skips every release call,
            // so a second destroy of the same record releases nothing.
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0, c.V0);
            }
            uint tmp_1 = c.V1;
            c.V1 = c.V1 | 18774u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, unchecked((ushort)18774), c.V1, tmp_1);
            }
            if (c.V0 == c.V1) {
                // The saved decoder value is read from +16 first, then the tag is zeroed before
                // any release call runs.
                c.A0 = mem.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
                }
                mem.WriteU32(c.S0, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0, 0u);
                }
                c.RA = 2147816280;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                restoremdec(c, m);
                // S0 is callee-saved, so it still points at the record after restoremdec and can
                // be used to read the stream handle at +24.
                c.A0 = mem.ReadU32(c.S0 + 24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
                }
                c.RA = 2147816292;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.STREAM_destroy(c, m);
                // The buffer from +12 is the last thing released, after the stream that was
                // created over it.
                c.A0 = mem.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                }
                c.RA = 2147816304;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.purgememadr(c, m);
            }
            // RA and S0 are restored on both paths, so a record with no matching tag returns
            // cleanly with no release.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint tmp_2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmp_2);
            }
            return;
        }
        /// <summary>
        /// Slot 921 in __HookSlots, when set, receives the same context and memory and fully
        /// replaces VIDEO_spoolfile__FiPc_Orig; otherwise the built-in body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(921)]
        public static void VIDEO_spoolfile__FiPc(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> slot = __HookSlots[921];
            if (slot != null) {
                slot(c, m);
                return;
            }
            VIDEO_spoolfile__FiPc_Orig(c, m);
            return;
        }
    }
}
