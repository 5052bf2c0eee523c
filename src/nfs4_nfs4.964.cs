/*
 * Holds two routines of the recompiled program that work on the emulated CPU context and memory: a
 * directory setter that examines a path string, and a dispatcher for the file-open routine.
 * setdirectory_Orig takes the path in A0 and compares its start against two strings whose pointers
 * sit at GP+6104 and GP+6116. From those results and a flag word at 0x8013EF40, it updates a mode
 * word at 0x8013EF3C. When that mode word ends up as 2, it copies the path, minus any matched
 * prefix, into the buffer at 0x80141750 and makes sure the buffer ends in a backslash. Every
 * register and memory step is mirrored into the PGXP tracker when CpuTracking is on.
 */
namespace Recompiled {
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    
    public static partial class nfs4_nfs4 {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setdirectory_Orig(CpuContext c, IMemory m) {
            PSMemory mem = ((PSMemory)(m));
            // Builds a 32-byte frame. S0, S1, S2 and RA are saved at SP+16 to SP+28 and restored
            // in the epilogue, because the routine keeps values in them across its calls.
            uint savedSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)65504), c.SP, savedSp);
 }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2);
 }
            // S2 keeps the path pointer across calls that overwrite A0. S1 holds how many leading
            // characters to skip when copying, and starts at 0.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2);
 }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1);
 }
            c.S1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1);
 }
            // The first call passes the path, the pointer loaded from GP+6104 and a count of 6 to
            // func_800EBB2C. Only whether its V0 is zero picks the branch below.
            c.A1 = mem.ReadU32(c.GP + 6104u); /* state.gpr[28].u32 + 6104 (0x17D8) */
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 6104u, c.A1);
 }
            c.A2 = 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2);
 }
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA);
 }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0);
 }
            c.RA = 2148484176u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
 }
            func_800EBB2C(c, m);
            // skipToEnd jumps straight to the epilogue. storeMode writes V0 into the mode word at
            // base-4292 before that word is read back. If neither compare returns zero, neither
            // flag is set, so the mode word is read unchanged and S1 stays 0.
            bool skipToEnd = false;
            bool storeMode = false;
            // A nonzero first result tries the second string, whose pointer is at GP+6116, with a
            // count of 4.
            if (c.V0 != 0u) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0);
 }
                c.A1 = mem.ReadU32(c.GP + 6116u); /* state.gpr[28].u32 + 6116 (0x17E4) */
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 6116u, c.A1);
 }
                c.A2 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2);
 }
                c.RA = 2148484248u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
 }
                func_800EBB2C(c, m);
                // On a zero result, S1 becomes 4. Mode 2 is stored only if bit 1 of the flag word
                // at base-4288 is set; otherwise the routine exits with nothing changed.
                if (c.V0 == 0u) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
 }
                    c.V0 = mem.ReadU32(c.V0 - 4288u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4288u, c.V0);
 }
                    uint flagsValue = c.V0;
                    c.V0 = c.V0 & 2u; /* andi */
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 2, c.V0, flagsValue);
 }
                    c.S1 = 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1);
 }
                    if (c.V0 == 0u) {
                        skipToEnd = true;
                    } else {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
 }
                        storeMode = true;
                    }
                }
            } else {
                // A zero first result exits when the low two bits of the flag word equal 2.
                // Otherwise the path must be shorter than 7 characters to store mode 1. For
                // example, length 6 gives sltiu 1 and stores 1, while length 7 gives 0 and exits.
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0);
 }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
 }
                c.V0 = mem.ReadU32(c.V0 - 4288u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4288u, c.V0);
 }
                c.V1 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1);
 }
                uint modeValue = c.V0;
                c.V0 = c.V0 & 3u; /* andi */
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, modeValue);
 }
                if (c.V0 == c.V1) {
                    skipToEnd = true;
                } else {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0);
 }
                    c.RA = 2148484216u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
 }
                    strlen(c, m);
                    uint lengthValue = c.V0;
                    c.V0 = ((c.V0 < 7u) ? 1u : 0u); /* sltiu */
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 7, c.V0, lengthValue);
 }
                    c.S1 = 6u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1);
 }
                    if (c.V0 == 0u) {
                        skipToEnd = true;
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
 }
                        storeMode = true;
                    }
                }
            }
            if (!skipToEnd) {
                if (storeMode) {
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At);
 }
                    mem.WriteU32(c.At - 4292u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 4292u, c.V0);
 }
                }
                // The mode word is reread here, so either a value stored just above or one left by
                // earlier calls decides the copy. Any value other than 2 ends the routine with V0
                // holding the base 0x80140000.
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1);
 }
                c.V1 = mem.ReadU32(c.V1 - 4292u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 4292u, c.V1);
 }
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
 }
                if (c.V1 != c.V0) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
 }
                } else {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);
 }
                    uint bufferBase = c.V0;
                    // The copy starts at path+S1, so a matched 4-character prefix is dropped and
                    // an S1 of 0 passes the whole path. For example, a path at 0x80010000 with S1
                    // of 4 passes 0x80010004 to func_800E6714.
                    c.S0 = c.V0 + 5968u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 5968, c.S0, bufferBase);
 }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0);
 }
                    uint pathPtr = c.S2;
                    uint prefixLength = c.S1;
                    c.A1 = pathPtr + prefixLength;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 18, 17, c.A1, pathPtr, prefixLength);
 }
                    c.RA = 2148484328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
 }
                    func_800E6714(c, m);
                    // The tail fix-up runs only when byte 63 of the buffer is zero; any other byte
                    // there leaves the buffer as the copy made it.
                    c.V0 = mem.ReadU8(c.S0 + 63u); /* state.gpr[16].u32 + 63 (0x3F) */
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2);
 }
                    if (c.V0 == 0u) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0);
 }
                        c.RA = 2148484352u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
 }
                        strlen(c, m);
                        // The length is tested as signed, so a length of 0 adds no separator and
                        // V0 simply ends equal to S0.
                        if ((((int)(c.V0)) <= 0)) {
                            uint emptyLength = c.V0;
                            uint emptyBase = c.S0;
                            c.V0 = emptyLength + emptyBase;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, emptyLength, emptyBase);
 }
                        } else {
                            uint dirLength = c.V0;
                            uint dirBase = c.S0;
                            c.V0 = dirLength + dirBase;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, dirLength, dirBase);
 }
                            // Reads the last character of the buffer. 92 is ASCII backslash, so a
                            // buffer already ending in one is left alone; otherwise the string at
                            // base-4060 is appended with strcat.
                            c.V1 = mem.ReadU8(c.V0 - 1u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3);
 }
                            c.V0 = 92u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);
 }
                            if (c.V1 == c.V0) {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0);
 }
                            } else {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0);
 }
                                c.A1 = 2148794368u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1);
 }
                                uint separatorBase = c.A1;
                                c.A1 = c.A1 - 4060u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)61476), c.A1, separatorBase);
 }
                                c.RA = 2148484388u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);
 }
                                strcat(c, m);
                            }
                        }
                    }
                }
            }
            // Restores the saved registers and pops the frame. V0 keeps whatever the last step
            // left in it, so its value depends on which branch ran.
            c.RA = mem.ReadU32(c.SP + 28u); /* state.gpr[29].u32 + 28 (0x1C) */
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA);
 }
            c.S2 = mem.ReadU32(c.SP + 24u); /* state.gpr[29].u32 + 24 (0x18) */
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2);
 }
            c.S1 = mem.ReadU32(c.SP + 20u); /* state.gpr[29].u32 + 20 (0x14) */
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1);
 }
            c.S0 = mem.ReadU32(c.SP + 16u); /* state.gpr[29].u32 + 16 (0x10) */
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0);
 }
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
 }
        }
        
        /// <summary>
        /// Runs the hook registered in slot 2082, or the original routine when none is set.
        /// </summary>
        /// <param name="c">The CPU context, containing all registers and some state.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2082)]
        public static void openfile(CpuContext c, IMemory m) {
            // A non-null hook in slot 2082 fully replaces openfile_Orig, and the original is not
            // called after the hook returns.
            Action<CpuContext, IMemory> delegate_openfile = __HookSlots[2082];
            if ((delegate_openfile != null)) {
                delegate_openfile(c, m);
                return;
            }
            openfile_Orig(c, m);
        }
    }
}
