/*
 * Loads a sound bank whose file name is built in an 80-byte stack buffer. First func_800E6714 is
 * called with the buffer and the caller's string. Then strcat appends a fixed string, and
 * loadfileadrz loads the named file with 16 as its second argument. If the load returns zero the
 * function returns 0. Otherwise filesize measures the same name, and AudioCmn_AddBank receives the
 * caller's string, that size, the loaded address and the caller's second argument. S0, S1, S2 and
 * RA are saved in the frame because they carry these values across the calls.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_LoadBank__FPci_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            uint _0 = c.SP;
            // The 112-byte frame holds the name buffer at SP+16 through SP+95, and the saved S0,
            // S1, S2 and RA at SP+96 through SP+111.
            c.SP = c.SP - 112u;
            // Each register or memory change is mirrored to PgxpCpu when CpuTracking is on, using
            // MIPS register numbers: 29 is SP, 17 is S1 and 31 is RA.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-112, c.SP, _0);
            mem.WriteU32(c.SP + 100u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100u, c.S1);
            // S1 and S2 keep both arguments because A0 and A1 are reused for every call below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 104u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            uint _1 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _1);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            mem.WriteU32(c.SP + 108u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108u, c.RA);
            mem.WriteU32(c.SP + 96u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
            // RA is given the return address a jal would leave, and this is repeated before each
            // call.
            c.RA = 2148256924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            uint _2 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _2);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint _3 = c.A1;
            // 0x80140000 minus 6148 gives 0x8013E7FC, the address of the string strcat appends to
            // the name.
            c.A1 = c.A1 - 6148u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-6148, c.A1, _3);
            c.RA = 2148256940u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strcat(c, m);
            uint _4 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _4);
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148256952u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            loadfileadrz(c, m);
            // The loaded address is kept in S0, and zero is treated as a failed load.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // On failure V0 stays 0, so the caller gets 0 and no bank is added.
            if (c.S0 == 0u) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                uint _5 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _5);
                c.RA = 2148256972u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // filesize is given the same built name, so the size comes from the file name that
                // was just loaded.
                filesize(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                c.RA = 2148256992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is the caller's original string, A1 the size, A2 the loaded address and A3
                // the caller's second argument. Whatever this call leaves in V0 is what LoadBank
                // returns.
                AudioCmn_AddBank__FPciT0i(c, m);
            }
            // Restores the four saved registers and releases the 112-byte frame.
            c.RA = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
            uint _6 = c.SP;
            c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, _6);
        }
    }
}
