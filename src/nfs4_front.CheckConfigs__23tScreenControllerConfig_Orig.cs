/*
 * Compares the byte at offset 372 of the object passed in A0 with the byte at offset 111 and,
 * depending on the result, resets a controller through Front_ResetPSXController__Fii, starts
 * key-point animations, or records new mode fields and may call
 * SwapInController__23tScreenControllerConfig. It works on a CPU context c and memory m. Arguments
 * and results travel in registers A0–A2 and V0. The object pointer stays in S0 for the whole body.
 * S0, S1 and RA are saved in a 32-byte stack frame on entry and reloaded at exit. When the two
 * bytes match, it checks whether a byte found through the word at offset 376 differs from byte
 * 108; if so, it animates toward that byte and stores it at 108. When they differ, checks on the
 * halfwords at 126, 140, 150 and 168 decide which fields change, and byte 111 catches up with 372
 * only on the paths that act.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckConfigs__23tScreenControllerConfig_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // m is cast to PSMemory for the typed reads and writes; a memory object of any other
            // type makes this explicit cast throw InvalidCastException.
            var b = (PSMemory)m;
            var savedSp = c.SP;
            // Opens a 32-byte frame; savedSp keeps the old SP so the tracker can record the
            // subtraction. The frame is released by the matching add of 32 at the end, and no path
            // returns early, so every path reaches that epilogue.
            c.SP = c.SP - 32u;
            // Each PgxpCpu call mirrors the step above it with register numbers (29 is SP, 16 S0,
            // 17 S1, 31 RA, 2–6 are V0, V1, A0, A1, A2) and the values involved; byte loads only
            // invalidate their target register and byte stores invalidate the memory they write.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, savedSp); }
            // S0, RA and S1 go to SP+16, SP+24 and SP+20; the epilogue reads these slots back, so
            // the caller gets its entry values even if the calls below change the registers.
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // S0 holds the object pointer from here on; every field access is an offset from it,
            // and it is passed again as A0 to AnimKeyPoints and SwapInController.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // The else branch copies byte 372 into byte 111 on the paths that act, so equal bytes
            // skip that block and take only the offset-108 check.
            c.V1 = b.ReadU8(c.S0 + 372u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = b.ReadU8(c.S0 + 111u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V1 == c.V0)
            {
                // The constant plus 22712 is kept in S1 because it is read again after the reset
                // call below to redo the same lookup.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var portTable = c.V0;
                c.S1 = c.V0 + 22712u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, (short)22712, c.S1, portTable); }
                // The word at 376 is added to that base and a byte is read 866 bytes past the sum;
                // a word of 16, for example, reads base+22712+16+866. That byte is compared with
                // byte 108.
                c.A0 = b.ReadU32(c.S0 + 376u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 376u, c.A0); }
                c.V0 = b.ReadU8(c.S0 + 108u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                var stateAddr = c.A0;
                var portAddr = c.S1;
                c.A1 = stateAddr + portAddr;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 4, 17, c.A1, stateAddr, portAddr); }
                c.V1 = b.ReadU8(c.A1 + 866u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // When the looked-up byte already equals byte 108, nothing is done; otherwise the
                // controller is reset and byte 108 is updated at the end of this block.
                if (c.V1 != c.V0)
                {
                    // Front_ResetPSXController__Fii receives A0 = the word from offset 376, still
                    // in A0, and A1 = the looked-up byte.
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                    c.RA = 2147760584u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Front_ResetPSXController__Fii(c, m);
                    // Animation setup runs only when the word at 112 is zero and the signed
                    // halfword at 126 is zero; either nonzero value skips to storing the new byte
                    // at 108. Every exit of these branches leaves V0 at the same constant, which
                    // the tail uses to rebuild the lookup base.
                    c.V0 = b.ReadU32(c.S0 + 112u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 112u, c.V0); }
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = (uint)(short)b.ReadU16(c.S0 + 126u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 126u, c.V0); }
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // A0 and V1 are reloaded here because the call above may have changed
                            // them. Halfword 126 is set to 1, so later passes skip this setup
                            // while it stays nonzero, and halfword 136 records byte 372.
                            c.A0 = b.ReadU8(c.S0 + 372u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            c.V1 = b.ReadU32(c.S0 + 376u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 376u, c.V1); }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            b.WriteU16(c.S0 + 126u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 126u, c.V0); }
                            var configAddr = c.V1;
                            var configOffset = c.S1;
                            // This repeats the lookup from the reread word at 376, the same one
                            // the tail repeats before storing at 108; newPort is that byte and
                            // oldPort the current byte at 108.
                            c.V1 = configAddr + configOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, configAddr, configOffset); }
                            b.WriteU16(c.S0 + 136u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 136u, c.A0); }
                            c.V1 = b.ReadU8(c.V1 + 866u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            c.A0 = b.ReadU8(c.S0 + 108u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            var oldPort = c.A0;
                            var newPort = c.V1;
                            // Direction rule: when new > old it is forward except for old 0 → new
                            // 2; when new ≤ old it is forward only for old 2 → new 0. So 0→1, 1→2
                            // and 2→0 go forward, while 0→2, 2→1, 1→0 and equal values go
                            // backward, like stepping around a ring of three.
                            c.V0 = (uint)(oldPort < newPort ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 4, 3, c.V0, oldPort, newPort); }
                            bool forward;
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (c.V1 != 0u)
                                {
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    forward = false;
                                }
                                else
                                {
                                    // New byte is 0 here, so forward holds only when the old byte
                                    // is 2.
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    forward = c.A0 == c.V0;
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                }
                            }
                            else
                            {
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // Old below new: only the pair old 0, new 2 turns this into a
                                // backward step.
                                forward = c.V1 != c.V0 || c.A0 != 0u;
                                if (!forward)
                                {
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                }
                            }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            // Both directions call AnimKeyPoints__23tScreenControllerConfigbT1
                            // twice with A0 = S0. Forward passes (A1, A2) = (1, 1) then (1, 0);
                            // backward passes (0, 1) then (0, 0). The V0 of the first call goes to
                            // halfword 130 and of the second to 132.
                            if (forward)
                            {
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.A2 = c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                                c.RA = 2147760712u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                                // This store sits after the argument setup but before the second
                                // call, so V0 is still the first call's result.
                                b.WriteU16(c.S0 + 130u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 130u, c.V0); }
                                c.RA = 2147760732u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                b.WriteU16(c.S0 + 132u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 132u, c.V0); }
                                // Halfword 134 gets the step direction: 1 here, and -1, stored as
                                // 0xFFFF, on the backward path.
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            else
                            {
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                c.A2 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                c.RA = 2147760760u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                c.A2 = c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                                b.WriteU16(c.S0 + 130u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 130u, c.V0); }
                                c.RA = 2147760780u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                b.WriteU16(c.S0 + 132u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 132u, c.V0); }
                                c.V0 = unchecked((uint)(-1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            // Halfword 134 records the direction, then halfword 128 starts as a
                            // copy of 130, the first animation result. The read is zero-extended,
                            // but only the low 16 bits are written back, so the copied bits are
                            // unchanged.
                            b.WriteU16(c.S0 + 134u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 134u, c.V0); }
                            c.V0 = b.ReadU16(c.S0 + 130u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 130u, c.V0); }
                            b.WriteU16(c.S0 + 128u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 128u, c.V0); }
                            // V0 must hold the constant here, like the other exits of the setup
                            // branches, so the tail can add 22712 to it.
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                    }
                    // Common tail of the reset path: base+22712+word 376 is rebuilt and the byte
                    // 866 past it is written to 108. On the next call the top check of this branch
                    // then matches, unless these fields change in between.
                    c.V1 = b.ReadU32(c.S0 + 376u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 376u, c.V1); }
                    var tableBase = c.V0;
                    c.V0 = c.V0 + 22712u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22712, c.V0, tableBase); }
                    var entryAddr = c.V1;
                    var entryOffset = c.V0;
                    c.V1 = entryAddr + entryOffset;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, entryAddr, entryOffset); }
                    c.V0 = b.ReadU8(c.V1 + 866u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    b.WriteU8(c.S0 + 108u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 108u, c.V0); }
                }
            }
            else
            {
                // Bytes 372 and 111 differ. func_80043594 is called with A0 still holding the
                // object pointer from entry; V0 is loaded again after it because the call may
                // change it.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.RA = 2147760152u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80043594(c, m);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = b.ReadU32(c.S0 + 376u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 376u, c.A0); }
                var resetTable = c.V0;
                c.V0 = c.V0 + 22712u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22712, c.V0, resetTable); }
                var resetState = c.A0;
                var resetOffset = c.V0;
                c.V0 = resetState + resetOffset;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, resetState, resetOffset); }
                // As in the first branch, the byte 866 past constant+22712+word 376 becomes A1,
                // with that word in A0, for Front_ResetPSXController__Fii.
                c.A1 = b.ReadU8(c.V0 + 866u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                c.RA = 2147760180u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Front_ResetPSXController__Fii(c, m);
                // All remaining work needs halfword 126, read signed, to be zero; any nonzero
                // value leaves every field untouched, byte 111 included.
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 126u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 126u, c.V0); }
                if (c.V0 == 0u)
                {
                    // A zero byte 372 takes a short path. If halfword 140 is also zero, halfword
                    // 112 becomes 1, halfword 116 saves the old byte 111, and byte 111 takes 372's
                    // value, which is 0. If 140 is nonzero, nothing is written.
                    c.V0 = b.ReadU8(c.S0 + 372u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)b.ReadU16(c.S0 + 140u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 140u, c.V0); }
                        c.V1 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        if (c.V0 == 0u)
                        {
                            c.V0 = b.ReadU8(c.S0 + 111u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.A0 = b.ReadU8(c.S0 + 372u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            b.WriteU16(c.S0 + 112u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 112u, c.V1); }
                            b.WriteU16(c.S0 + 116u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 116u, c.V0); }
                            b.WriteU8(c.S0 + 111u, (byte)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 111u, c.A0); }
                        }
                    }
                    else
                    {
                        // For a nonzero byte 372, two flags choose the follow-up. modeCheck is set
                        // when halfword 140 is zero and the mode fields are written; swapCheck is
                        // set when the helper call below returns zero. They are never both true,
                        // since modeCheck is set only where swapCheck is false.
                        bool modeCheck = false;
                        bool swapCheck = false;
                        c.V0 = b.ReadU8(c.S0 + 111u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // With a nonzero old byte 111, halfword 150 selects an entry for
                        // nfs4_nfs4.func_800E6968; a value of -1 skips the call and leaves
                        // swapCheck false.
                        if (c.V0 != 0u)
                        {
                            c.V0 = unchecked((uint)(-1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V1 = (uint)(short)b.ReadU16(c.S0 + 150u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 150u, c.V1); }
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 2147811328u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            }
                            else
                            {
                                // Both indices scale by 4 into the same table at the constant plus
                                // 9592. A1 is the word at index halfword 150 and A0 the word at
                                // index byte 372. For example, 150 = 3 and 372 = 2 read the words
                                // 12 and 8 bytes from the table start.
                                c.A0 = 2147811328u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                var listBase = c.A0;
                                c.A0 = c.A0 + 9592u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)9592, c.A0, listBase); }
                                var listIndex = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, listIndex); }
                                var listOffset = c.V1;
                                var listStart = c.A0;
                                c.V1 = listOffset + listStart;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, listOffset, listStart); }
                                c.V0 = b.ReadU8(c.S0 + 372u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                c.A1 = b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1, c.A1); }
                                var portIndex = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, portIndex); }
                                var portOffset = c.V0;
                                var portStart = c.A0;
                                c.V0 = portOffset + portStart;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, portOffset, portStart); }
                                c.A0 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                                c.RA = 2147760368u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                nfs4_nfs4.func_800E6968(c, m);
                                // A zero return sets swapCheck; V0 is then set to 1, which is the
                                // value the swap path stores into word 176.
                                swapCheck = c.V0 == 0u;
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            // With no swap pending and halfword 140 zero, halfwords 112, 138 and
                            // 114 become 1, 116 saves the old byte 111 and 118 the new byte 372.
                            if (!swapCheck)
                            {
                                c.V0 = (uint)(short)b.ReadU16(c.S0 + 140u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 140u, c.V0); }
                                bool idle = c.V0 == 0u;
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (idle)
                                {
                                    c.A0 = b.ReadU8(c.S0 + 111u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                    c.A1 = b.ReadU8(c.S0 + 372u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                                    // V1 becomes 1 when halfword 168, read signed, is below 128
                                    // (for example -5 or 127) and 0 otherwise (for example 128 or
                                    // 200); the modeCheck step reads this value.
                                    c.V1 = (uint)(short)b.ReadU16(c.S0 + 168u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 168u, c.V1); }
                                    b.WriteU16(c.S0 + 112u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 112u, c.V0); }
                                    b.WriteU16(c.S0 + 138u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 138u, c.V0); }
                                    b.WriteU16(c.S0 + 114u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 114u, c.V0); }
                                    var levelBefore = c.V1;
                                    c.V1 = (uint)((int)c.V1 < 128 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, (short)128, c.V1, levelBefore); }
                                    b.WriteU16(c.S0 + 116u, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 116u, c.A0); }
                                    b.WriteU16(c.S0 + 118u, (ushort)c.A1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.S0 + 118u, c.A1); }
                                    modeCheck = true;
                                }
                            }
                        }
                        else
                        {
                            // A zero old byte 111 skips the helper entirely; only halfword 140
                            // being zero matters here, and the same fields are written except 112
                            // and 116.
                            c.V0 = unchecked((uint)(-1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V0 = (uint)(short)b.ReadU16(c.S0 + 140u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 140u, c.V0); }
                            bool idle = c.V0 == 0u;
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (idle)
                            {
                                c.A0 = b.ReadU8(c.S0 + 372u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                c.V1 = (uint)(short)b.ReadU16(c.S0 + 168u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 168u, c.V1); }
                                b.WriteU16(c.S0 + 138u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 138u, c.V0); }
                                b.WriteU16(c.S0 + 114u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 114u, c.V0); }
                                var levelBefore = c.V1;
                                c.V1 = (uint)((int)c.V1 < 128 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, (short)128, c.V1, levelBefore); }
                                b.WriteU16(c.S0 + 118u, (ushort)c.A0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 118u, c.A0); }
                                modeCheck = true;
                            }
                        }
                        // modeCheck copies byte 372 into byte 110 only when halfword 168 was 128
                        // or more. After that, a 6 in byte 110, whether just copied or already
                        // there, is turned into 5.
                        if (modeCheck)
                        {
                            if (c.V1 == 0u)
                            {
                                c.V0 = b.ReadU8(c.S0 + 372u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                b.WriteU8(c.S0 + 110u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 110u, c.V0); }
                            }
                            c.V1 = b.ReadU8(c.S0 + 110u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            c.V0 = 6u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            bool isSix = c.V1 == c.V0;
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (isSix)
                            {
                                b.WriteU8(c.S0 + 110u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 110u, c.V0); }
                            }
                        }
                        // Byte 111 is read here before the update below, so it is still the old
                        // value. Word 176 gets 1, and SwapInController__23tScreenControllerConfig
                        // runs with A0 = S0 only when old byte 111 is 3 or 5 and new byte 372 is 4
                        // or 6. So 5 → 4 swaps, but 5 → 2 does not.
                        if (swapCheck)
                        {
                            c.V1 = b.ReadU8(c.S0 + 111u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            b.WriteU32(c.S0 + 176u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 176u, c.V0); }
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            bool oldMatches = c.V1 == c.V0;
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (oldMatches || c.V1 == c.V0)
                            {
                                c.V1 = b.ReadU8(c.S0 + 372u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                c.V0 = 4u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                bool newMatches = c.V1 == c.V0;
                                c.V0 = 6u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (newMatches || c.V1 == c.V0)
                                {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                    c.RA = 2147760532u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    SwapInController__23tScreenControllerConfig(c, m);
                                }
                            }
                        }
                        // Either flag commits byte 372 into 111, so the top comparison matches
                        // next time. When neither flag is set, 111 keeps its old value and the
                        // next call takes this branch again unless other code changes these bytes.
                        if (modeCheck || swapCheck)
                        {
                            c.V0 = b.ReadU8(c.S0 + 372u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            b.WriteU8(c.S0 + 111u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 111u, c.V0); }
                        }
                    }
                }
            }
            // Epilogue: RA, S1 and S0 are restored from the slots written on entry, then SP is
            // raised by 32, returning all four registers to their entry values.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var restoredSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, restoredSp); }
        }
    }
}
