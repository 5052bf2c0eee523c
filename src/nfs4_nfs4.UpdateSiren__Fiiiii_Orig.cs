/*
 * Runs one update step for the sound slot whose index arrives in A0, emulating a MIPS routine on a
 * CpuContext register file and a PSMemory address space. When the slot's word in a flag table is
 * zero, it only saves and restores registers. Otherwise it passes the slot's handle to SNDover
 * and, if that returns nonzero, to SuperCopSirenOn__Fi or quickSirenOn__Fi, chosen by a fifth
 * argument read from the caller's stack. It then bumps a per-slot counter and derives values from
 * A1, A2 and A3 for SNDpitchbend, SNDvol and either SNDpan or SND3dpos. Every register change is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is set, using MIPS register numbers such as 29 for SP
 * and 31 for RA.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UpdateSiren__Fiiiii_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory, or it throws InvalidCastException. Loads and
            // stores go through ps, while the calls below pass the untyped m.
            var ps = (PSMemory)m;

            // s keeps the old SP only so the tracking call can record the source value of the
            // 48-byte frame allocation.
            uint s = c.SP;
            c.SP -= 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, s);
            // Callee-saved registers are spilled to frame offsets 16 (S0) through 36 (S5), with RA
            // at 40. The reloads at the end must use the same offsets.
            ps.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The register arguments move into callee-saved registers (A0 to S1, A1 to S2, A2 to
            // S5, A3 to S4) so they survive the calls below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            ps.WriteU32((c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            ps.WriteU32((c.SP + 36), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            ps.WriteU32((c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _pgxp_rs = c.V0; c.V0 = c.V0 - 1452u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1452, c.V0, _pgxp_rs); }
            { uint _pgxp_rt = c.S1; c.V1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, _pgxp_rt); }
            { uint _pgxp_rs = c.V1; uint _pgxp_rt = c.V0;
            c.V1 = _pgxp_rs + _pgxp_rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pgxp_rs, _pgxp_rt); }
            ps.WriteU32((c.SP + 40), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            ps.WriteU32((c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            ps.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.V0 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // This is the fifth argument, the caller's slot at its SP+16, which sits at SP+64 once
            // the 48-byte frame is allocated. It later selects which siren routine runs.
            c.S0 = ps.ReadU32((c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            // A zero entry skips all sound work and goes straight to the register restore.
            if (c.V0 != 0)
            {
                // Handles sit 8 bytes apart at (index+43)*8 past 0x80110000-1088, so index 2 reads
                // base + 360. The same address is rebuilt again further down.
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { uint _pgxp_rs = c.V1; c.V1 = c.V1 - 1088u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1088, c.V1, _pgxp_rs); }
                { uint _pgxp_rs = c.S1; c.V0 = c.S1 + 43u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 43, c.V0, _pgxp_rs); }
                { uint _pgxp_rt = c.V0; c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_rt); }
                { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.V1;
                c.V0 = _pgxp_rs + _pgxp_rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_rs, _pgxp_rt); }
                c.A0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                // Before each call, RA is set to the return address the callee would see, as a
                // MIPS jal would do.
                c.RA = 0x8007A450u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDover(c, m);
                // SNDover's result arrives in V0. Zero skips both siren calls, but the pitch,
                // volume and pan work below still runs.
                if (c.V0 == 0)
                {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // A nonzero fifth argument picks SuperCopSirenOn__Fi and zero picks
                    // quickSirenOn__Fi; each gets the slot index in A0.
                    if (c.S0 != 0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x8007A468u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SuperCopSirenOn__Fi(c, m);
                        // V1 is a caller-saved register, so its upper half is set again after the
                        // call for the shared code that follows.
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x8007A478u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        quickSirenOn__Fi(c, m);
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                }
                { uint _pgxp_rs = c.V1; c.V1 = c.V1 - 1260u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1260, c.V1, _pgxp_rs); }
                { uint _pgxp_rt = c.S1; c.S3 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 17, 2, c.S3, _pgxp_rt); }
                { uint _pgxp_rs = c.S3; uint _pgxp_rt = c.V1;
                c.V1 = _pgxp_rs + _pgxp_rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, _pgxp_rs, _pgxp_rt); }
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                { uint _pgxp_rs = c.V0; c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _pgxp_rs); }
                ps.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                // This is a signed divide of the third argument by 1024, rounding toward zero. A
                // negative value gets 1023 added before the arithmetic shift, so -1 gives 0 rather
                // than -1, and -2048 gives -2.
                if ((int)(c.A2) < 0)
                {
                    { uint _pgxp_rs = c.A2; c.A2 = c.A2 + 1023u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1023, c.A2, _pgxp_rs); }
                }
                { uint _pgxp_rt = c.A2; c.A2 = (uint)((int)c.A2 >> 10);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 10, c.A2, _pgxp_rt); }
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                // A negative quotient is clamped to 0. A1 takes the quotient only when it is below
                // 128, otherwise 127, so 300000 gives 292 in A2 and 127 in A1.
                if ((int)(c.A2) < 0)
                {
                    c.V0 = 0x00000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                { uint _pgxp_rs = c.A2; c.V0 = (uint)((int)(c.A2) < 128 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 128, c.V0, _pgxp_rs); }
                c.A1 = 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                if (c.V0 != 0)
                {
                    c.A1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                }
                // S0 keeps the handle's address so the handle can be re-read after SNDpitchbend,
                // since A0 is not preserved across calls.
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { uint _pgxp_rs = c.V1; c.V1 = c.V1 - 1088u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1088, c.V1, _pgxp_rs); }
                { uint _pgxp_rs = c.S1; c.V0 = c.S1 + 43u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 43, c.V0, _pgxp_rs); }
                { uint _pgxp_rt = c.V0; c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_rt); }
                { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.V1;
                c.S0 = _pgxp_rs + _pgxp_rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, _pgxp_rs, _pgxp_rt); }
                c.A0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                c.RA = 0x8007A4E4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // SNDpitchbend receives the handle in A0, the value capped at 127 in A1, and the
                // non-negative quotient in A2.
                SNDpitchbend(c, m);
                // A second per-slot table at 0x80110000-1308 + index*4 is read here. Its value -1
                // selects the 37x multiplier of the second argument; any other value selects 47x.
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _pgxp_rs = c.V0; c.V0 = c.V0 - 1308u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1308, c.V0, _pgxp_rs); }
                { uint _pgxp_rs = c.S3; uint _pgxp_rt = c.V0;
                c.V0 = _pgxp_rs + _pgxp_rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, _pgxp_rs, _pgxp_rt); }
                c.V1 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    { uint _pgxp_rt = c.S2; c.V0 = c.S2 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, _pgxp_rt); }
                    { uint _pgxp_rt = c.S2; c.V0 = c.S2 << 1;
                    // V0 = ((S2<<1)+S2)<<4 - S2 = 47*S2, so S2 = 100 gives 4700.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, _pgxp_rt); }
                    { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.S2;
                    c.V0 = _pgxp_rs + _pgxp_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _pgxp_rs, _pgxp_rt); }
                    { uint _pgxp_rt = c.V0; c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pgxp_rt); }
                    // The multiplier at GP+280 is loaded in both branches, between the shifts and
                    // the final add or subtract, and it does not depend on them.
                    c.V1 = ps.ReadU32((c.GP + 280u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 280u, c.V1);
                    { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.S2;
                    c.V0 = _pgxp_rs - _pgxp_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, _pgxp_rs, _pgxp_rt); }
                }
                else
                {
                    { uint _pgxp_rt = c.S2; c.V0 = c.S2 << 3;
                    // V0 = ((S2<<3)+S2)<<2 + S2 = 37*S2, so S2 = 100 gives 3700.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, _pgxp_rt); }
                    { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.S2;
                    c.V0 = _pgxp_rs + _pgxp_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _pgxp_rs, _pgxp_rt); }
                    { uint _pgxp_rt = c.V0; c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _pgxp_rt); }
                    c.V1 = ps.ReadU32((c.GP + 280u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 280u, c.V1);
                    { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.S2;
                    c.V0 = _pgxp_rs + _pgxp_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _pgxp_rs, _pgxp_rt); }
                }
                { uint _pgxp_rs = c.V1; uint _pgxp_rt = c.V0;
                // The signed 64-bit product is split into LO and HI as MIPS mult does, but only LO
                // is used, so products past 32 bits wrap. With 4700 and a GP+280 word of 16384,
                // 4700*16384 >> 14 gives 4700 in A1 for SNDvol.
                long product = (long)(int)_pgxp_rs * (long)(int)_pgxp_rt; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _pgxp_rs, _pgxp_rt, true); }
                // A0 is reloaded from the handle address held in S0 because it does not survive
                // SNDpitchbend.
                c.A0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                { uint _pgxp_rt = c.T0; c.A1 = (uint)((int)c.T0 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 14, c.A1, _pgxp_rt); }
                c.RA = 0x8007A53Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDvol(c, m);
                // The word at 0x80140000-6172 selects the path. Zero leads to optional panning,
                // and nonzero leads to SND3dpos with the fourth argument.
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 - 6172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6172u, c.V0);
                if (c.V0 == 0)
                {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // When the GP+300 word is zero, no call is made and only V1 is adjusted.
                    c.V0 = ps.ReadU32((c.GP + 300u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 300u, c.V0);
                    if (c.V0 == 0)
                    {
                        { uint _pgxp_rs = c.V1; c.V1 = c.V1 - 1088u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1088, c.V1, _pgxp_rs); }
                    }
                    else
                    {
                        { uint _pgxp_rs = c.V1; c.V1 = c.V1 - 1088u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1088, c.V1, _pgxp_rs); }
                        { uint _pgxp_rs = c.S1; c.V0 = c.S1 + 43u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 43, c.V0, _pgxp_rs); }
                        { uint _pgxp_rt = c.V0; c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_rt); }
                        { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.V1;
                        c.A0 = _pgxp_rs + _pgxp_rt;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, _pgxp_rs, _pgxp_rt); }
                        { uint _pgxp_rs = c.S4; c.V1 = c.S4 - 16384u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 20, -16384, c.V1, _pgxp_rs); }
                        c.V0 = 0x00007FFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.V1;
                        c.V0 = (uint)(_pgxp_rs < _pgxp_rt ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _pgxp_rs, _pgxp_rt); }
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x0000BFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 49151, c.V0, 0u);
                            { uint _pgxp_rs = c.S4; c.V0 = c.S4 + 16384u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, 16384, c.V0, _pgxp_rs); }
                            { uint _pgxp_rs = c.V0; c.V0 = c.V0 & 0x0000FFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _pgxp_rs); }
                        }
                        else
                        {
                            c.V0 = 0x0000BFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 49151, c.V0, 0u);
                            { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.S4;
                            c.V0 = _pgxp_rs - _pgxp_rt;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, _pgxp_rs, _pgxp_rt); }
                        }
                        // The handle is loaded into A0 only after the pan is computed, so SNDpan
                        // gets the handle in A0 and the pan in A1.
                        c.A0 = ps.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                        { uint _pgxp_rt = c.V0; c.A1 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 8, c.A1, _pgxp_rt); }
                        c.RA = 0x8007A5C4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SNDpan(c, m);
                    }
                }
                else
                {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { uint _pgxp_rs = c.V1; c.V1 = c.V1 - 1088u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1088, c.V1, _pgxp_rs); }
                    { uint _pgxp_rs = c.S1; c.V0 = c.S1 + 43u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 43, c.V0, _pgxp_rs); }
                    { uint _pgxp_rt = c.V0; c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_rt); }
                    { uint _pgxp_rs = c.V0; uint _pgxp_rt = c.V1;
                    c.V0 = _pgxp_rs + _pgxp_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_rs, _pgxp_rt); }
                    c.A0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                    // SND3dpos receives the handle, the unmodified fourth argument in A1, and zero
                    // in A2.
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 0x00000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x8007A570u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SND3dpos(c, m);
                }
            }
            // RA and S0 to S5 are reloaded from their entry offsets, and then SP rises by 48 to
            // drop the frame. This runs on every path, including the early skip when the flag
            // entry is zero.
            c.RA = ps.ReadU32((c.SP + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S5 = ps.ReadU32((c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = ps.ReadU32((c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = ps.ReadU32((c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = ps.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = ps.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ps.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint _pgxp_rs = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _pgxp_rs); }
        }
    }
}
