/*
 * Loads texture data for the 51 passes of a table walk into 16-byte records under the pointer at
 * GP+4552, working on an emulated register file (CpuContext) and flat memory, with each step
 * echoed to PgxpCpu when Pgxp.CpuTracking is on. It first settles two base values in S6 and S7,
 * either reused from the object passed in A1 or read from global pair tables indexed by a counter
 * at GP+4588, which it then advances. Flag bits in A2 choose where the first record slot comes
 * from and whether the next free slot is published afterwards. Each pass asks func_800EBACC for
 * data named by a 12-byte entry and hands it to Texture_LoadPmx, sometimes after
 * CarIO_LicenseCheck.
 */
using s16 = System.Int16; using s32 = System.Int32; using u16 = System.UInt16; using u32 = System.UInt32;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes A0, which is kept at SP+136 and passed unchanged as A0 to every func_800EBACC call; A1
    /// as the object pointer, kept at SP+140; A2 as a flag word at SP+144 whose values 1, 8, 16 and
    /// 128 are tested; and A3 as an index into two pointer tables. Results are left in memory:
    /// object fields at 2116, 2186 onward and 2244 to 2250, the globals at GP+4584 and GP+4588, and
    /// the records under GP+4552.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CarIO_ReadInCarTextureData__FPcP8Car_tObjii_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory; every
        // read and write below goes through this typed view.
        var memory = (PSMemory)m;
        var sp = c.SP;
        // Reserves a 136-byte frame. SP+16 to SP+28 carry the fifth to eighth arguments of
        // Texture_LoadPmx and CarIO_LicenseCheck, SP+32 to SP+60 are value pairs passed by
        // pointer, SP+64 to SP+88 hold locals that must survive calls, and SP+96 to SP+132 save S0
        // to S7, FP and RA. SP+136 to SP+144 lie in the caller's frame and receive A0 to A2.
        c.SP = c.SP - 136u;
        // Each PgxpCpu call repeats the operation just performed, with register numbers noted in
        // comments. Where the destination is also a source, a local such as sp keeps the source
        // value from before the write, because the tracker is called only after the register has
        // changed.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29 /* SP */, 29 /* SP */, (short)(-136), c.SP, sp);
        memory.WriteU32(c.SP + 96u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16 /* S0 */, c.SP + 96u, c.S0);
        // A3 moves to S0 because argument registers are overwritten by the calls below. It is read
        // only after Texture_ResetPaletteSharing, where it indexes the pointer table behind SP+80
        // and SP+84; after that S0 is reused as a handled flag and as a slot number.
        c.S0 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16 /* S0 */, 7 /* A3 */, c.S0);
        // T0 = 8 seeds the flag word at SP+72. Every first-block Texture_LoadPmx call receives
        // this word as A2, and it also gates the copies into the object's halfword array. It may
        // gain 16 before the loop and is set to 0 for good once the loop reaches pass 20.
        c.T0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8 /* T0 */, c.T0);
        // RA, FP and S0 to S7 are all saved because the body overwrites each of them and calls
        // other routines; the epilogue reloads every one from the same slot.
        memory.WriteU32(c.SP + 132u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31 /* RA */, c.SP + 132u, c.RA);
        memory.WriteU32(c.SP + 128u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30 /* FP */, c.SP + 128u, c.FP);
        memory.WriteU32(c.SP + 124u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23 /* S7 */, c.SP + 124u, c.S7);
        memory.WriteU32(c.SP + 120u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22 /* S6 */, c.SP + 120u, c.S6);
        memory.WriteU32(c.SP + 116u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21 /* S5 */, c.SP + 116u, c.S5);
        memory.WriteU32(c.SP + 112u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20 /* S4 */, c.SP + 112u, c.S4);
        memory.WriteU32(c.SP + 108u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19 /* S3 */, c.SP + 108u, c.S3);
        memory.WriteU32(c.SP + 104u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18 /* S2 */, c.SP + 104u, c.S2);
        memory.WriteU32(c.SP + 100u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17 /* S1 */, c.SP + 100u, c.S1);
        // The arguments go to their home slots because the calls below clobber A0 to A3. Later
        // code reloads SP+136, SP+140 and SP+144 whenever an argument is needed again.
        memory.WriteU32(c.SP + 136u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4 /* A0 */, c.SP + 136u, c.A0);
        memory.WriteU32(c.SP + 140u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5 /* A1 */, c.SP + 140u, c.A1);
        memory.WriteU32(c.SP + 144u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6 /* A2 */, c.SP + 144u, c.A2);
        memory.WriteU32(c.SP + 72u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /* T0 */, c.SP + 72u, c.T0);
        // The signed halfword at object+2236 is stored at SP+64 on both paths below. It acts as a
        // threshold: against 28 when stepping the GP+4588 counter, and against 22 when deciding
        // whether a row of the 12-byte table at the low base minus 560 applies.
        c.T1 = (u32)(s32)(s16)memory.ReadU16(c.A1 + 2236u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(9 /* T1 */, c.A1 + 2236u, c.T1);
        // Flag value 1 means the bases were stored by an earlier call. In that case S6 and S7 come
        // straight from object+2244 and object+2246, sign-extended, and the counter at GP+4588 is
        // left untouched.
        var _and = c.A2;
        c.V0 = c.A2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 6 /* A2 */, 1 /* u=1, s=1 */, c.V0, _and);
        if (c.V0 != 0u)
        {
            memory.WriteU32(c.SP + 64u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 64u, c.T1);
            c.T0 = memory.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
            c.S6 = (u32)(s32)(s16)memory.ReadU16(c.T0 + 2244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(22 /* S6 */, c.T0 + 2244u, c.S6);
            c.S7 = (u32)(s32)(s16)memory.ReadU16(c.T0 + 2246u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(23 /* S7 */, c.T0 + 2246u, c.S7);
        }
        else
        {
            memory.WriteU32(c.SP + 64u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 64u, c.T1);
            // 2148794368 (the high base) and 2148663296 (the low base) are fixed address bases,
            // and globals are reached by negative offsets from them. The word at the high base
            // minus 6648 acts as a switch and is read three times in this method. It picks the
            // pair table here, the offset taken from S6 under flag 8, and whether the flag word
            // gains 16.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 6648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.V0 - 6648u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                var enc = c.V0;
                c.V0 = c.V0 - 608u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 2 /* V0 */, (short)(-608) /* s=-608, us=FDA0 */, c.V0, enc);
                // The word at GP+4588 is a running index shared across calls. Here it selects a
                // 4-byte pair in the table at the low base minus 608 and a 2-byte step at the low
                // base minus 584.
                c.A1 = memory.ReadU32(c.GP + 4588u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.GP + 4588u, c.A1);
                c.T1 = memory.ReadU32(c.SP + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 140u, c.T1);
                var end = c.A1;
                // The index times 4 addresses a pair of halfwords; with index 5 the pair starts 20
                // bytes into the table.
                c.V1 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3 /* V1 */, 5 /* A1 */, 2, c.V1, end);
                var ene = c.V1;
                var enf = c.V0;
                c.V1 = ene + enf;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 2 /* V0 */, c.V1, ene, enf);
                c.V0 = memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1, c.V0);
                // The raw halfword is written back to object+2244, and the next one to
                // object+2246. A later call with flag value 1 therefore picks up the same bases
                // without touching the counter.
                memory.WriteU16(c.T1 + 2244u, (u16)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.T1 + 2244u, c.V0);
                var eng = c.V0;
                // Shifting left 16 and then arithmetically right 16 sign-extends the zero-extended
                // ReadU16 result, so 65472 becomes -64 in S6. S7 gets the same treatment from the
                // second halfword.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 2 /* V0 */, 16, c.V0, eng);
                var enh = c.V0;
                c.S6 = (u32)((s32)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(22 /* S6 */, 2 /* V0 */, 16, c.S6, enh);
                c.A0 = memory.ReadU16(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4 /* A0 */, c.V1 + 2u, c.A0);
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3 /* V1 */, c.V1);
                var eni = c.V1;
                c.V1 = c.V1 - 584u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3 /* V1 */, 3 /* V1 */, (short)(-584) /* s=-584, us=FDB8 */, c.V1, eni);
                // The counter advances by the signed step stored for its current value, read at
                // the index times 2 past the low base minus 584. Index 5 with step 2 moves the
                // counter to 7, and a negative step moves it back.
                var enj = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 5 /* A1 */, 1, c.V0, enj);
                var enk = c.V0;
                var enl = c.V1;
                c.V0 = enk + enl;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 3 /* V1 */, c.V0, enk, enl);
                memory.WriteU16(c.T1 + 2246u, (u16)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4 /* A0 */, c.T1 + 2246u, c.A0);
                var enm = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4 /* A0 */, 4 /* A0 */, 16, c.A0, enm);
                c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V0, c.V0);
                var enn = c.A1;
                var eno = c.V0;
                c.A1 = enn + eno;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5 /* A1 */, 5 /* A1 */, 2 /* V0 */, c.A1, enn, eno);
                // Storing the advanced counter means the next call that reaches this branch reads
                // a later pair instead of repeating this one.
                memory.WriteU32(c.GP + 4588u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5 /* A1 */, c.GP + 4588u, c.A1);
                var enp = c.A0;
                c.S7 = (u32)((s32)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(23 /* S7 */, 4 /* A0 */, 16, c.S7, enp);
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                // With the switch word zero, the same 4-byte pair layout is read from the low base
                // minus 680, still indexed by the GP+4588 counter. The counter step then depends
                // on object fields instead of a per-index table. A1 still holds the object pointer
                // from entry, so the write lands at object+2244.
                c.A0 = memory.ReadU32(c.GP + 4588u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.GP + 4588u, c.A0);
                var by = c.V0;
                c.V0 = c.V0 - 680u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 2 /* V0 */, (short)(-680) /* s=-680, us=FD58 */, c.V0, by);
                var _do = c.A0;
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3 /* V1 */, 4 /* A0 */, 2, c.V1, _do);
                var _if = c.V1;
                var _in = c.V0;
                c.V1 = _if + _in;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 2 /* V0 */, c.V1, _if, _in);
                c.V0 = memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1, c.V0);
                memory.WriteU16(c.A1 + 2244u, (u16)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.A1 + 2244u, c.V0);
                var _is = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 2 /* V0 */, 16, c.V0, _is);
                var on = c.V0;
                c.S6 = (u32)((s32)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(22 /* S6 */, 2 /* V0 */, 16, c.S6, on);
                c.V1 = memory.ReadU16(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V1 + 2u, c.V1);
                // T0 reloads the object pointer from SP+140 for the object+2246 and object+2240
                // accesses on both sides of the threshold test below.
                c.T0 = memory.ReadU32(c.SP + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
                var or = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 3 /* V1 */, 16, c.V0, or);
                var acc = c.V0;
                c.S7 = (u32)((s32)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(23 /* S7 */, 2 /* V0 */, 16, c.S7, acc);
                var add = c.T1;
                // An object+2236 value of 28 or more advances the counter by exactly one. Smaller
                // values choose between a fixed step of 3 and a table-driven step, depending on
                // bit 0 of object+2240.
                c.V0 = (u32)((s32)c.T1 < 28 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* V0 */, 9 /* T1 */, (short)28 /* s=28, us=001C */, c.V0, add);
                if (c.V0 == 0u)
                {
                    memory.WriteU16(c.T0 + 2246u, (u16)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3 /* V1 */, c.T0 + 2246u, c.V1);
                    var enb = c.A0;
                    // Counter plus one; for example, 9 becomes 10.
                    c.V0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 4 /* A0 */, 1 /* s=1, us=0001 */, c.V0, enb);
                    memory.WriteU32(c.GP + 4588u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.GP + 4588u, c.V0);
                }
                else
                {
                    memory.WriteU16(c.T0 + 2246u, (u16)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3 /* V1 */, c.T0 + 2246u, c.V1);
                    // Bit 0 of the halfword at object+2240 separates the two remaining step rules.
                    // The same bit also decides whether S6 is adjusted under flag 8.
                    c.V0 = memory.ReadU16(c.T0 + 2240u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.T0 + 2240u, c.V0);
                    var and = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 2 /* V0 */, 1 /* u=1, s=1 */, c.V0, and);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1431633920u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                        var ena = c.A0;
                        // With the bit clear, the counter jumps by 3, so 4 becomes 7.
                        c.V0 = c.A0 + 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 4 /* A0 */, 3 /* s=3, us=0003 */, c.V0, ena);
                        memory.WriteU32(c.GP + 4588u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.GP + 4588u, c.V0);
                    }
                    else
                    {
                        c.V0 = 1431633920u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                        var cue = c.V0;
                        // The 64-bit signed product of the counter and 1431655766 is split into LO
                        // and HI. HI minus the counter's sign bit is the quotient by three,
                        // rounded toward zero. For counter 7 the product is 10021590362, HI is 2,
                        // the sign is 0 and the quotient is 2. For counter -7, HI is -3, the sign
                        // is -1 and the quotient is -2.
                        c.V0 = c.V0 | 21846u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2 /* V0 */, 2 /* V0 */, 21846, c.V0, cue);
                        var dir = c.A0;
                        var emm = c.V0;
                        var emn = (long)(s32)dir * (long)(s32)emm;
                        c.LO = (u32)emn;
                        c.HI = (u32)((long)emn >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4 /* A0 */, 2 /* V0 */, c.HI, c.LO, dir, emm, true);
                        var emo = c.A0;
                        c.V0 = (u32)((s32)c.A0 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /* V0 */, 4 /* A0 */, 31, c.V0, emo);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3 /* V1 */, c.V1);
                        var emp = c.V1;
                        // The quotient times 2 indexes the same halfword step table at the low
                        // base minus 584 that the switch-set branch uses per counter value.
                        c.V1 = c.V1 - 584u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3 /* V1 */, 3 /* V1 */, (short)(-584) /* s=-584, us=FDB8 */, c.V1, emp);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8 /* T0 */, c.T0, c.HI);
                        var emq = c.T0;
                        var emr = c.V0;
                        c.V0 = emq - emr;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2 /* V0 */, 8 /* T0 */, 2 /* V0 */, c.V0, emq, emr);
                        var ems = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 2 /* V0 */, 1, c.V0, ems);
                        var emt = c.V0;
                        var emu = c.V1;
                        c.V0 = emt + emu;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 3 /* V1 */, c.V0, emt, emu);
                        // The signed step is tripled by adding it to its own double, and the
                        // result is added to the counter. Counter 7 gives quotient 2; if the step
                        // there is 1, the counter becomes 7 + 3 = 10.
                        c.V1 = (u32)(s32)(s16)memory.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V0, c.V1);
                        var emv = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 3 /* V1 */, 1, c.V0, emv);
                        var emw = c.V0;
                        var emx = c.V1;
                        c.V0 = emw + emx;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 3 /* V1 */, c.V0, emw, emx);
                        var emy = c.A0;
                        var emz = c.V0;
                        c.V0 = emy + emz;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 4 /* A0 */, 2 /* V0 */, c.V0, emy, emz);
                        // Written back so that the next call continues from the new index.
                        memory.WriteU32(c.GP + 4588u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.GP + 4588u, c.V0);
                    }
                }
            }
        }
        // Flag value 16 chooses where the first record slot comes from. When clear, the slot is
        // taken from the global at GP+4584 and recorded in object+2116; when set, object+2116 from
        // an earlier call is reused. In both cases SP+68 then holds the slot for the current pass.
        c.T1 = memory.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 144u, c.T1);
        var enq = c.T1;
        c.V0 = c.T1 & 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 9 /* T1 */, 16 /* u=16, s=16 */, c.V0, enq);
        if (c.V0 == 0u)
        {
            c.V0 = memory.ReadU32(c.GP + 4584u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.GP + 4584u, c.V0);
            c.T0 = memory.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
            memory.WriteU32(c.SP + 68u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 68u, c.V0);
            // Saving the start slot in object+2116 lets a later call with flag 16 start from the
            // same records. It also lets back-references in entry word +8 be turned into absolute
            // slots during the loop.
            memory.WriteU32(c.T0 + 2116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.T0 + 2116u, c.V0);
        } else {
            c.T1 = memory.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 140u, c.T1);
            c.T1 = memory.ReadU32(c.T1 + 2116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.T1 + 2116u, c.T1);
            memory.WriteU32(c.SP + 68u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 68u, c.T1);
        }
        c.T0 = memory.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 144u, c.T0);
        var enr = c.T0;
        c.V0 = c.T0 & 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 8 /* T0 */, 8 /* u=8, s=8 */, c.V0, enr);
        // Flag value 8 derives two packed fields from the bases and stores them at object+2248 and
        // object+2250. Its adjustment of S6 also changes the base every later load in this call
        // receives.
        if (c.V0 != 0u)
        {
            c.T1 = memory.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 140u, c.T1);
            c.V0 = memory.ReadU16(c.T1 + 2240u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.T1 + 2240u, c.V0);
            var ens = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 2 /* V0 */, 1 /* u=1, s=1 */, c.V0, ens);
            if (c.V0 == 0u)
            {
                var ent = c.S6;
                // When object+2240 bit 0 is clear, S6 is left unchanged and only its low 6 bits
                // are used.
                c.V0 = c.S6 & 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 22 /* S6 */, 63 /* u=63, s=63 */, c.V0, ent);
            } else {
                var enu = c.S6;
                c.V0 = c.S6 & 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 22 /* S6 */, 63 /* u=63, s=63 */, c.V0, enu);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                // Otherwise the switch word selects an offset to take from S6 before an arithmetic
                // shift by 6: 512 when the switch is nonzero, 640 when it is zero. With S6 at 700
                // and the switch set, 188 shifted right by 6 gives index 2.
                c.V0 = memory.ReadU32(c.V0 - 6648u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.V0 - 6648u, c.V0);
                if (c.V0 != 0u)
                {
                    var env = c.S6;
                    c.V1 = c.S6 - 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3 /* V1 */, 22 /* S6 */, (short)(-512) /* s=-512, us=FE00 */, c.V1, env);
                } else {
                    var enw = c.S6;
                    c.V1 = c.S6 - 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3 /* V1 */, 22 /* S6 */, (short)(-512) /* s=-512, us=FE00 */, c.V1, enw);
                    var enx = c.S6;
                    c.V1 = c.S6 - 640u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3 /* V1 */, 22 /* S6 */, (short)(-640) /* s=-640, us=FD80 */, c.V1, enx);
                }
                var eny = c.V1;
                c.V1 = (u32)((s32)c.V1 >> 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3 /* V1 */, 3 /* V1 */, 6, c.V1, eny);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                var enz = c.V0;
                c.V0 = c.V0 - 572u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 2 /* V0 */, (short)(-572) /* s=-572, us=FDC4 */, c.V0, enz);
                var eoa = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3 /* V1 */, 3 /* V1 */, 1, c.V1, eoa);
                var eob = c.V1;
                var eoc = c.V0;
                c.V1 = eob + eoc;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 2 /* V0 */, c.V1, eob, eoc);
                // The signed halfword at that index times 2 past the low base minus 572 is added
                // to S6 itself. The adjusted base is therefore what every CarIO_LicenseCheck pair
                // and every generic Texture_LoadPmx call in the loop receives.
                c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1, c.V0);
                var eod = c.S6;
                var eoe = c.V0;
                c.S6 = eod + eoe;
                if (Pgxp.CpuTracking) PgxpCpu.Add(22 /* S6 */, 22 /* S6 */, 2 /* V0 */, c.S6, eod, eoe);
                var eof = c.S6;
                c.V0 = c.S6 & 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 22 /* S6 */, 63 /* u=63, s=63 */, c.V0, eof);
            }
            c.T0 = memory.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
            var eog = c.V0;
            // object+2248 gets (S6 & 63) * 4, which is always a multiple of 4 in the range 0 to
            // 252; S6 at 60 stores 240.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 2 /* V0 */, 2, c.V0, eog);
            memory.WriteU16(c.T0 + 2248u, (u16)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.T0 + 2248u, c.V0);
            var eoh = c.S7;
            c.V0 = c.S7 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 23 /* S7 */, 255 /* u=255, s=255 */, c.V0, eoh);
            // object+2250 gets the low byte of S7, in the range 0 to 255, regardless of the sign
            // of S7.
            memory.WriteU16(c.T0 + 2250u, (u16)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.T0 + 2250u, c.V0);
        }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
        c.V0 = memory.ReadU32(c.V0 - 6648u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.V0 - 6648u, c.V0);
        // S3 starts the loop at 0 on both paths. When the switch word is zero, the flag word at
        // SP+72 also gains 16, going from 8 to 24, until pass 20 clears it.
        if (c.V0 != 0u)
        {
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19 /* S3 */, 0, c.S3);
        } else {
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19 /* S3 */, 0, c.S3);
            c.T1 = memory.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 72u, c.T1);
            var eoi = c.T1;
            c.T1 = c.T1 | 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9 /* T1 */, 9 /* T1 */, 16 /* u=16, s=16 */, c.T1, eoi);
            memory.WriteU32(c.SP + 72u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 72u, c.T1);
        }
        c.T0 = memory.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
        c.T1 = memory.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 68u, c.T1);
        // Copies the word at object+2180 into the global at the high base minus 4628 before
        // Texture_ResetPaletteSharing runs.
        c.V0 = memory.ReadU32(c.T0 + 2180u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.T0 + 2180u, c.V0);
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1 /* AT */, c.At);
        memory.WriteU32(c.At - 4628u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.At - 4628u, c.V0);
        var eoj = c.T1;
        // S1 is the byte offset of the current 16-byte record under the pointer at GP+4552; slot 3
        // gives 48. It grows by 16 each pass, in step with the slot at SP+68.
        c.S1 = c.T1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17 /* S1 */, 9 /* T1 */, 4, c.S1, eoj);
        // RA is loaded with the address following the call, as a jump-and-link would leave it,
        // before each routine is invoked directly.
        c.RA = 0x800BD778u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
        Texture_ResetPaletteSharing__Fv(c, memory);
        var eok = c.S0;
        // S0, the A3 argument, times 4 selects two pointer slots 8 bytes apart in one table: the
        // high base minus 5584 and minus 5576. With A3 equal to 2 they become minus 5576 and minus
        // 5568. The words they point to are read only at call time and passed as A1 to the special
        // Texture_LoadPmx calls.
        c.V1 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3 /* V1 */, 16 /* S0 */, 2, c.V1, eok);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
        var eol = c.V0;
        c.V0 = c.V0 - 5584u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 2 /* V0 */, (short)(-5584), c.V0, eol);
        var eom = c.V1;
        var eon = c.V0;
        c.V0 = eom + eon;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 3 /* V1 */, 2 /* V0 */, c.V0, eom, eon);
        memory.WriteU32(c.SP + 80u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 80u, c.V0);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
        var eoo = c.V0;
        c.V0 = c.V0 - 5576u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* V0 */, 2 /* V0 */, (short)(-5576), c.V0, eoo);
        var eop = c.V1;
        var eoq = c.V0;
        c.V1 = eop + eoq;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 2 /* V0 */, c.V1, eop, eoq);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
        c.T0 = memory.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
        var eor = c.V0;
        // FP walks a table of 12-byte entries at the low base minus 1292, one entry per pass. Word
        // +4 is the first func_800EBACC argument, word +0 the fallback and second-block argument,
        // and word +8 a 1-based reference to an earlier pass, zero when absent.
        c.FP = c.V0 - 1292u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30 /* FP */, 2 /* V0 */, (short)(-1292) /* s=-1292, us=FAF4 */, c.FP, eor);
        memory.WriteU32(c.SP + 84u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 84u, c.V1);
        // SP+88 starts as the object pointer and grows by 2 each pass. SP+88 plus 2186 therefore
        // addresses the halfword for pass S3 in the object's array.
        memory.WriteU32(c.SP + 88u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /* T0 */, c.SP + 88u, c.T0);
        // Runs 51 passes, with S3 from 0 to 50, and leaves only through the bound test.
        while (true)
        {
            // The poll comes before the bound test, so it also runs on the final, exiting check.
            Interrupts.Poll(c, memory);
            var eos = c.S3;
            c.V0 = (u32)((s32)c.S3 < 51 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* V0 */, 19 /* S3 */, (short)51 /* s=51, us=0033 */, c.V0, eos);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A0 = memory.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 136u, c.A0);
            // Each pass first calls func_800EBACC with the saved A0 and entry word +4. Its V0
            // result, kept in S2, is the A1 handed to the generic Texture_LoadPmx call; zero skips
            // the whole first block.
            c.A1 = memory.ReadU32(c.FP + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.FP + 4u, c.A1);
            c.S4 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20 /* S4 */, c.S4);
            c.RA = 0x800BD7C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
            func_800EBACC(c, memory);
            // Word +8 is read before S2 is tested and is kept at SP+76 for the second block,
            // because the calls in between clobber T1.
            c.T1 = memory.ReadU32(c.FP + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.FP + 8u, c.T1);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18 /* S2 */, 2 /* V0 */, c.S2);
            if (c.S2 != 0u)
            {
                memory.WriteU32(c.SP + 76u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 76u, c.T1);
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
            } else {
                memory.WriteU32(c.SP + 76u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 76u, c.T1);
                // A retry with word +0 happens only when the first lookup returned zero and word
                // +8 is zero. S4 is then cleared, which skips the second block for this pass; that
                // block would otherwise repeat the same word +0 lookup.
                if (c.T1 != 0u)
                {
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                } else {
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                    c.A1 = memory.ReadU32(c.FP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.FP, c.A1);
                    c.A0 = memory.ReadU32(c.SP + 136u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 136u, c.A0);
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20 /* S4 */, 0, c.S4);
                    c.RA = 0x800BD7F0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                    func_800EBACC(c, memory);
                    c.S2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18 /* S2 */, 2 /* V0 */, c.S2);
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                }
            }
            // At pass 20 the flag word at SP+72 is zeroed in memory. Passes 20 to 50 therefore
            // give first-block loads an A2 of 0 and skip every copy into the object's halfword
            // array.
            if (c.S3 == c.V0)
            {
                memory.WriteU32(c.SP + 72u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0 /* ZERO */, c.SP + 72u, 0u);
            }
            if (c.S2 != 0u)
            {
                // While the flag word is nonzero, the global halfword at the high base minus 4624
                // is copied to this pass's halfword at object+2186. S0 is cleared on both paths to
                // mark that no special load has happened yet.
                c.T0 = memory.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 72u, c.T0);
                if (c.T0 == 0u)
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16 /* S0 */, 0, c.S0);
                } else {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16 /* S0 */, 0, c.S0);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* V0 */, c.V0);
                    c.V0 = memory.ReadU16(c.V0 - 4624u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V0 - 4624u, c.V0);
                    c.T1 = memory.ReadU32(c.SP + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 88u, c.T1);
                    memory.WriteU16(c.T1 + 2186u, (u16)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.T1 + 2186u, c.V0);
                }
                // A value at SP+64 below 22 selects the row at that value times 12 in the table at
                // the low base minus 560; value 3 gives offset 36. Values of 22 and above always
                // fall through to the generic load.
                c.T0 = memory.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 64u, c.T0);
                var eot = c.T0;
                c.V0 = (u32)((s32)c.T0 < 22 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* V0 */, 8 /* T0 */, (short)22 /* s=22, us=0016 */, c.V0, eot);
                if (c.V0 == 0u)
                {
                    var eou = c.T0;
                    c.V0 = c.T0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 8 /* T0 */, 1, c.V0, eou);
                } else {
                    var eov = c.T0;
                    c.V0 = c.T0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 8 /* T0 */, 1, c.V0, eov);
                    var eow = c.V0;
                    var eox = c.T0;
                    c.V0 = eow + eox;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 8 /* T0 */, c.V0, eow, eox);
                    var eoy = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 2 /* V0 */, 2, c.V0, eoy);
                    c.T1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9 /* T1 */, c.T1);
                    var eoz = c.T1;
                    c.T1 = c.T1 - 560u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9 /* T1 */, 9 /* T1 */, (short)(-560) /* s=-560, us=FDD0 */, c.T1, eoz);
                    var epa = c.V0;
                    var epb = c.T1;
                    c.V1 = epa + epb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 2 /* V0 */, 9 /* T1 */, c.V1, epa, epb);
                    // Halfword +0 of the row names the pass that gets the first special load, and
                    // halfword +6 names the pass for the second. A pass matching neither falls
                    // through to the generic load with S0 still 0.
                    c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1, c.V0);
                    if (c.S3 != c.V0)
                    {
                        var epc = c.SP;
                        c.A1 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 32 /* s=32, us=0020 */, c.A1, epc);
                        c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 6u, c.V0);
                        if (c.S3 != c.V0)
                        {
                            var epn = c.SP;
                            c.A1 = c.SP + 40u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 40 /* s=40, us=0028 */, c.A1, epn);
                        } else {
                            var epo = c.SP;
                            c.A1 = c.SP + 40u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 40 /* s=40, us=0028 */, c.A1, epo);
                            var epp = c.SP;
                            // For the +6 match, the pair at SP+40 and SP+44 starts as S6 plus
                            // halfword +8 and S7 plus halfword +10, and the fifth argument at
                            // SP+16 is 1.
                            c.A2 = c.SP + 44u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6 /* A2 */, 29 /* SP */, 44 /* s=44, us=002C */, c.A2, epp);
                            c.A0 = memory.ReadU32(c.SP + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 144u, c.A0);
                            c.A3 = memory.ReadU32(c.SP + 140u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 140u, c.A3);
                            c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 8u, c.V0);
                            c.V1 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 10u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V1 + 10u, c.V1);
                            var epq = c.S6;
                            var epr = c.V0;
                            c.V0 = epq + epr;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 22 /* S6 */, 2 /* V0 */, c.V0, epq, epr);
                            var eps = c.S7;
                            var ept = c.V1;
                            c.V1 = eps + ept;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 23 /* S7 */, 3 /* V1 */, c.V1, eps, ept);
                            memory.WriteU32(c.SP + 40u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 40u, c.V0);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                            memory.WriteU32(c.SP + 44u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 44u, c.V1);
                            memory.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 16u, c.V0);
                            c.RA = 0x800BD920u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                            // CarIO_LicenseCheck receives the flags in A0, pointers to the pair in
                            // A1 and A2, the object in A3, and the stack argument. The pair is
                            // read back from the stack afterwards, so anything written through
                            // those pointers is what reaches Texture_LoadPmx.
                            CarIO_LicenseCheck__FiPiT1P8Car_tObji(c, memory);
                            c.A2 = memory.ReadU32(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6 /* A2 */, c.SP + 72u, c.A2);
                            c.A3 = memory.ReadU32(c.SP + 40u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 40u, c.A3);
                            c.A1 = memory.ReadU32(c.SP + 44u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.SP + 44u, c.A1);
                            // Texture_LoadPmx gets A0 0, A1 the word at the SP+84 pointer, A2 the
                            // flag word and A3 the first pair value. On the stack it gets the
                            // second pair value, -1 twice, and the address of this pass's record
                            // (GP+4552 plus S1). SP+16 is overwritten only after
                            // CarIO_LicenseCheck has returned, because it held that call's fifth
                            // argument.
                            c.V1 = memory.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                            c.T1 = memory.ReadU32(c.SP + 84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 84u, c.T1);
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                            memory.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 20u, c.V0);
                            memory.WriteU32(c.SP + 24u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 24u, c.V0);
                            var epu = c.V1;
                            var epv = c.S1;
                            c.V1 = epu + epv;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 17 /* S1 */, c.V1, epu, epv);
                            memory.WriteU32(c.SP + 16u, c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5 /* A1 */, c.SP + 16u, c.A1);
                            memory.WriteU32(c.SP + 28u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 28u, c.V1);
                            c.A1 = memory.ReadU32(c.T1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.T1, c.A1);
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4 /* A0 */, 0, c.A0);
                            c.RA = 0x800BD958u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, memory);
                            // S0 = 1 marks the pass as handled, so the generic load below is
                            // skipped. The record's halfword +14 is set to 2 for this +6 match,
                            // compared with 1 for the +0 match.
                            c.S0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16 /* S0 */, c.S0);
                            c.V1 = memory.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                            var epw = c.S1;
                            var epx = c.V1;
                            c.V1 = epw + epx;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 17 /* S1 */, 3 /* V1 */, c.V1, epw, epx);
                            memory.WriteU16(c.V1 + 14u, (u16)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.V1 + 14u, c.V0);
                        }
                    } else {
                        // For the +0 match, the pair at SP+32 and SP+36 is S6 plus halfword +2 and
                        // S7 plus halfword +4, and the fifth argument is 0.
                        var epd = c.SP;
                        c.A1 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 32 /* s=32, us=0020 */, c.A1, epd);
                        var epe = c.SP;
                        c.A2 = c.SP + 36u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6 /* A2 */, 29 /* SP */, 36 /* s=36, us=0024 */, c.A2, epe);
                        c.A0 = memory.ReadU32(c.SP + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 144u, c.A0);
                        c.A3 = memory.ReadU32(c.SP + 140u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 140u, c.A3);
                        c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 2u, c.V0);
                        c.V1 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V1 + 4u, c.V1);
                        var epf = c.S6;
                        var epg = c.V0;
                        c.V0 = epf + epg;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 22 /* S6 */, 2 /* V0 */, c.V0, epf, epg);
                        var eph = c.S7;
                        var epi = c.V1;
                        c.V1 = eph + epi;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 23 /* S7 */, 3 /* V1 */, c.V1, eph, epi);
                        memory.WriteU32(c.SP + 32u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 32u, c.V0);
                        memory.WriteU32(c.SP + 36u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 36u, c.V1);
                        memory.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0 /* ZERO */, c.SP + 16u, 0u);
                        c.RA = 0x800BD894u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                        // As on the +6 path, the pair is reread after this call so that any values
                        // written through its pointers reach the load.
                        CarIO_LicenseCheck__FiPiT1P8Car_tObji(c, memory);
                        c.A2 = memory.ReadU32(c.SP + 72u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6 /* A2 */, c.SP + 72u, c.A2);
                        c.A3 = memory.ReadU32(c.SP + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 32u, c.A3);
                        c.A1 = memory.ReadU32(c.SP + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.SP + 36u, c.A1);
                        c.V1 = memory.ReadU32(c.GP + 4552u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                        // Same argument layout as the +6 path, except that A1 is the word at the
                        // SP+80 pointer, taken from the other slot of the A3-indexed table.
                        c.T0 = memory.ReadU32(c.SP + 80u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 80u, c.T0);
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                        memory.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 20u, c.V0);
                        memory.WriteU32(c.SP + 24u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 24u, c.V0);
                        var epj = c.V1;
                        var epk = c.S1;
                        c.V1 = epj + epk;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 17 /* S1 */, c.V1, epj, epk);
                        memory.WriteU32(c.SP + 16u, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5 /* A1 */, c.SP + 16u, c.A1);
                        memory.WriteU32(c.SP + 28u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 28u, c.V1);
                        c.A1 = memory.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.T0, c.A1);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4 /* A0 */, 0, c.A0);
                        c.RA = 0x800BD8CCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, memory);
                        c.V0 = memory.ReadU32(c.GP + 4552u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.GP + 4552u, c.V0);
                        c.S0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16 /* S0 */, c.S0);
                        var epl = c.S1;
                        var epm = c.V0;
                        c.V0 = epl + epm;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 17 /* S1 */, 2 /* V0 */, c.V0, epl, epm);
                        // S0 holds 1 here, so the record's halfword +14 is set to 1.
                        memory.WriteU16(c.V0 + 14u, (u16)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16 /* S0 */, c.V0 + 14u, c.S0);
                    }
                }
                // No special load took place, so Texture_LoadPmx receives A0 0, S2 as A1, the flag
                // word, S6 and S7 unadjusted by any row, -1 twice, and the record address.
                if (c.S0 != 0u)
                {
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                } else {
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4 /* A0 */, 0, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* A1 */, 18 /* S2 */, c.A1);
                    c.A3 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7 /* A3 */, 22 /* S6 */, c.A3);
                    c.A2 = memory.ReadU32(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6 /* A2 */, c.SP + 72u, c.A2);
                    c.V1 = memory.ReadU32(c.GP + 4552u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                    memory.WriteU32(c.SP + 16u, c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(23 /* S7 */, c.SP + 16u, c.S7);
                    memory.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 20u, c.V0);
                    memory.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 24u, c.V0);
                    var epy = c.V1;
                    var epz = c.S1;
                    c.V1 = epy + epz;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 3 /* V1 */, 17 /* S1 */, c.V1, epy, epz);
                    memory.WriteU32(c.SP + 28u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 28u, c.V1);
                    c.RA = 0x800BD9A4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                    Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, memory);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                }
                // Pass 32 also calls ChangeTPage with the address of the record's halfword +6 and
                // 2; every other pass skips it.
                if (c.S3 != c.V0)
                {
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5 /* A1 */, c.A1);
                } else {
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5 /* A1 */, c.A1);
                    c.A0 = memory.ReadU32(c.GP + 4552u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.GP + 4552u, c.A0);
                    var esa = c.A0;
                    var esb = c.S1;
                    c.A0 = esa + esb;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4 /* A0 */, 4 /* A0 */, 17 /* S1 */, c.A0, esa, esb);
                    var esc = c.A0;
                    c.A0 = c.A0 + 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4 /* A0 */, 4 /* A0 */, 6 /* s=6, us=0006 */, c.A0, esc);
                    c.RA = 0x800BD9C4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                    ChangeTPage__FPUsi(c, memory);
                }
                // Bit 128 is set in halfword +14 of the record after any first-block load. The OR
                // keeps the 1 or 2 written by a special load.
                c.V1 = memory.ReadU32(c.GP + 4552u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                var ese = c.S1;
                var esf = c.V1;
                c.V1 = ese + esf;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 17 /* S1 */, 3 /* V1 */, c.V1, ese, esf);
                c.V0 = memory.ReadU16(c.V1 + 14u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 14u, c.V0);
                var esg = c.V0;
                c.V0 = c.V0 | 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2 /* V0 */, 2 /* V0 */, 128 /* u=128, s=128 */, c.V0, esg);
                memory.WriteU16(c.V1 + 14u, (u16)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.V1 + 14u, c.V0);
            }
            // The second block runs unless the fallback lookup was used. It resolves a slot, reads
            // a packed halfword from that slot's record, and loads word +0's data into this pass's
            // record with A2 fixed at 32.
            if (c.S4 != 0u)
            {
                c.T0 = memory.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 76u, c.T0);
                // The slot defaults to the current one from SP+68. A nonzero word +8 instead
                // refers back to an earlier pass.
                c.S0 = memory.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16 /* S0 */, c.SP + 68u, c.S0);
                if (c.T0 != 0u)
                {
                    c.T1 = memory.ReadU32(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 72u, c.T1);
                    if (c.T1 == 0u)
                    {
                        // Without the flag word, the reference only becomes slot word+8 - 1, which
                        // is offset by object+2116 below.
                        var eso = c.T0;
                        c.S0 = c.T0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16 /* S0 */, 8 /* T0 */, (short)(-1), c.S0, eso);
                    } else {
                        // While the flag word is nonzero, the halfword for referenced pass word+8
                        // - 1 at object+2186 is copied into this pass's halfword.
                        var esp = c.T0;
                        c.S0 = c.T0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16 /* S0 */, 8 /* T0 */, (short)(-1), c.S0, esp);
                        var esq = c.S0;
                        c.V0 = c.S0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 16 /* S0 */, 1, c.V0, esq);
                        c.T0 = memory.ReadU32(c.SP + 140u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
                        c.T1 = memory.ReadU32(c.SP + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 88u, c.T1);
                        var esr = c.T0;
                        var ess = c.V0;
                        c.V0 = esr + ess;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 8 /* T0 */, 2 /* V0 */, c.V0, esr, ess);
                        c.V0 = memory.ReadU16(c.V0 + 2186u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V0 + 2186u, c.V0);
                        memory.WriteU16(c.T1 + 2186u, (u16)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.T1 + 2186u, c.V0);
                    }
                    // The start slot from object+2116 turns the 1-based reference into an absolute
                    // slot; start 100 and reference 3 give slot 102.
                    c.T0 = memory.ReadU32(c.SP + 140u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 140u, c.T0);
                    c.V0 = memory.ReadU32(c.T0 + 2116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.T0 + 2116u, c.V0);
                    var est = c.S0;
                    var esu = c.V0;
                    c.S0 = est + esu;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16 /* S0 */, 16 /* S0 */, 2 /* V0 */, c.S0, est, esu);
                }
                // Looks up entry word +0; a zero result ends this pass's second-block work.
                c.A1 = memory.ReadU32(c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.FP, c.A1);
                c.A0 = memory.ReadU32(c.SP + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 136u, c.A0);
                c.RA = 0x800BDA48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                func_800EBACC(c, memory);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18 /* S2 */, 2 /* V0 */, c.S2);
                if (c.S2 == 0u)
                {
                    var esv = c.S0;
                    c.V0 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 16 /* S0 */, 4, c.V0, esv);
                } else {
                    // Reads halfword +2 of the record at slot S0. Its low 6 bits times 16 go to
                    // S4, and bits 6 to 15 go to S5, because ReadU16 zero-extends before the
                    // logical shift. The value 4660 gives S4 832 and S5 72. S0 is then cleared to
                    // serve as the handled flag again.
                    var esw = c.S0;
                    c.V0 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 16 /* S0 */, 4, c.V0, esw);
                    c.V1 = memory.ReadU32(c.GP + 4552u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16 /* S0 */, 0, c.S0);
                    var esx = c.V0;
                    var esy = c.V1;
                    c.V0 = esx + esy;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 3 /* V1 */, c.V0, esx, esy);
                    c.V1 = memory.ReadU16(c.V0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V0 + 2u, c.V1);
                    c.T1 = memory.ReadU32(c.SP + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 64u, c.T1);
                    var esz = c.V1;
                    c.V0 = c.V1 & 63u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 3 /* V1 */, 63, c.V0, esz);
                    var eta = c.V0;
                    c.S4 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(20 /* S4 */, 2 /* V0 */, 4, c.S4, eta);
                    var etb = c.T1;
                    // Same threshold of 22 and same row lookup as the first block, now with S4 and
                    // S5 replacing the two -1 stack arguments.
                    c.V0 = (u32)((s32)c.T1 < 22 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* V0 */, 9 /* T1 */, (short)22, c.V0, etb);
                    if (c.V0 == 0u)
                    {
                        var etc = c.V1;
                        c.S5 = c.V1 >> 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(21 /* S5 */, 3 /* V1 */, 6, c.S5, etc);
                    } else {
                        var etd = c.V1;
                        c.S5 = c.V1 >> 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(21 /* S5 */, 3 /* V1 */, 6, c.S5, etd);
                        var ete = c.T1;
                        c.V0 = c.T1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 9 /* T1 */, 1, c.V0, ete);
                        var etf = c.V0;
                        var etg = c.T1;
                        c.V0 = etf + etg;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 9 /* T1 */, c.V0, etf, etg);
                        var eth = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* V0 */, 2 /* V0 */, 2, c.V0, eth);
                        c.T0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(8 /* T0 */, c.T0);
                        var eti = c.T0;
                        c.T0 = c.T0 - 560u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8 /* T0 */, 8 /* T0 */, (short)(-560), c.T0, eti);
                        var etj = c.V0;
                        var etk = c.T0;
                        c.V1 = etj + etk;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 2 /* V0 */, 8 /* T0 */, c.V1, etj, etk);
                        c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1, c.V0);
                        if (c.S3 != c.V0)
                        {
                            var etl = c.SP;
                            c.A1 = c.SP + 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 48, c.A1, etl);
                            c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 6u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 6u, c.V0);
                            if (c.S3 != c.V0)
                            {
                                var etw = c.SP;
                                c.A1 = c.SP + 56u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 56, c.A1, etw);
                            } else {
                                var etx = c.SP;
                                c.A1 = c.SP + 56u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 56, c.A1, etx);
                                var ety = c.SP;
                                c.A2 = c.SP + 60u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6 /* A2 */, 29 /* SP */, 60, c.A2, ety);
                                c.A0 = memory.ReadU32(c.SP + 144u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 144u, c.A0);
                                c.A3 = memory.ReadU32(c.SP + 140u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 140u, c.A3);
                                c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 8u, c.V0);
                                c.V1 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 10u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V1 + 10u, c.V1);
                                var etz = c.S6;
                                var eua = c.V0;
                                c.V0 = etz + eua;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 22 /* S6 */, 2 /* V0 */, c.V0, etz, eua);
                                var eub = c.S7;
                                var euc = c.V1;
                                c.V1 = eub + euc;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 23 /* S7 */, 3 /* V1 */, c.V1, eub, euc);
                                memory.WriteU32(c.SP + 56u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 56u, c.V0);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                                memory.WriteU32(c.SP + 60u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 60u, c.V1);
                                memory.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 16u, c.V0);
                                c.RA = 0x800BDB58u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                                CarIO_LicenseCheck__FiPiT1P8Car_tObji(c, memory);
                                c.A3 = memory.ReadU32(c.SP + 56u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 56u, c.A3);
                                c.V1 = memory.ReadU32(c.SP + 60u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.SP + 60u, c.V1);
                                c.V0 = memory.ReadU32(c.GP + 4552u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.GP + 4552u, c.V0);
                                c.T0 = memory.ReadU32(c.SP + 84u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 84u, c.T0);
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4 /* A0 */, 0, c.A0);
                                // S4 and S5 from the referenced record fill the sixth and seventh
                                // arguments, where the first block passed -1.
                                memory.WriteU32(c.SP + 20u, c.S4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(20 /* S4 */, c.SP + 20u, c.S4);
                                memory.WriteU32(c.SP + 24u, c.S5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(21 /* S5 */, c.SP + 24u, c.S5);
                                var eud = c.V0;
                                var eue = c.S1;
                                c.V0 = eud + eue;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 17 /* S1 */, c.V0, eud, eue);
                                memory.WriteU32(c.SP + 16u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 16u, c.V1);
                                memory.WriteU32(c.SP + 28u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 28u, c.V0);
                                c.A1 = memory.ReadU32(c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.T0, c.A1);
                                // A2 is fixed at 32 in the second block instead of coming from the
                                // flag word at SP+72.
                                c.A2 = 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6 /* A2 */, c.A2);
                                c.RA = 0x800BDB8Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, memory);
                                c.S0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16 /* S0 */, c.S0);
                                c.V1 = memory.ReadU32(c.GP + 4552u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                                var euf = c.S1;
                                var eug = c.V1;
                                c.V1 = euf + eug;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 17 /* S1 */, 3 /* V1 */, c.V1, euf, eug);
                                memory.WriteU16(c.V1 + 14u, (u16)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.V1 + 14u, c.V0);
                            }
                        } else {
                            var etm = c.SP;
                            c.A1 = c.SP + 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5 /* A1 */, 29 /* SP */, 48, c.A1, etm);
                            var etn = c.SP;
                            c.A2 = c.SP + 52u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6 /* A2 */, 29 /* SP */, 52, c.A2, etn);
                            c.A0 = memory.ReadU32(c.SP + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.SP + 144u, c.A0);
                            c.A3 = memory.ReadU32(c.SP + 140u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 140u, c.A3);
                            c.V0 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 2u, c.V0);
                            c.V1 = (u32)(s32)(s16)memory.ReadU16(c.V1 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /* V1 */, c.V1 + 4u, c.V1);
                            var eto = c.S6;
                            var etp = c.V0;
                            c.V0 = eto + etp;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 22 /* S6 */, 2 /* V0 */, c.V0, eto, etp);
                            var etq = c.S7;
                            var etr = c.V1;
                            c.V1 = etq + etr;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 23 /* S7 */, 3 /* V1 */, c.V1, etq, etr);
                            memory.WriteU32(c.SP + 48u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 48u, c.V0);
                            memory.WriteU32(c.SP + 52u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 52u, c.V1);
                            memory.WriteU32(c.SP + 16u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0 /* ZERO */, c.SP + 16u, 0u);
                            c.RA = 0x800BDAD0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                            CarIO_LicenseCheck__FiPiT1P8Car_tObji(c, memory);
                            c.A3 = memory.ReadU32(c.SP + 48u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /* A3 */, c.SP + 48u, c.A3);
                            c.V1 = memory.ReadU32(c.SP + 52u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.SP + 52u, c.V1);
                            c.V0 = memory.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.GP + 4552u, c.V0);
                            c.T1 = memory.ReadU32(c.SP + 80u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 80u, c.T1);
                            // A0 takes S0, which was cleared above, so it is 0 here as well.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4 /* A0 */, 16 /* S0 */, c.A0);
                            memory.WriteU32(c.SP + 20u, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20 /* S4 */, c.SP + 20u, c.S4);
                            memory.WriteU32(c.SP + 24u, c.S5);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(21 /* S5 */, c.SP + 24u, c.S5);
                            var ets = c.V0;
                            var ett = c.S1;
                            c.V0 = ets + ett;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 17 /* S1 */, c.V0, ets, ett);
                            memory.WriteU32(c.SP + 16u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3 /* V1 */, c.SP + 16u, c.V1);
                            memory.WriteU32(c.SP + 28u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 28u, c.V0);
                            c.A1 = memory.ReadU32(c.T1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5 /* A1 */, c.T1, c.A1);
                            c.A2 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6 /* A2 */, c.A2);
                            c.RA = 0x800BDB04u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, memory);
                            c.V0 = memory.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.GP + 4552u, c.V0);
                            c.S0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16 /* S0 */, c.S0);
                            var etu = c.S1;
                            var etv = c.V0;
                            c.V0 = etu + etv;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 17 /* S1 */, 2 /* V0 */, c.V0, etu, etv);
                            // Halfword +14 gets 1 here and 2 on the +6 path. This plain store
                            // replaces any bit 128 the first block set in the same record.
                            memory.WriteU16(c.V0 + 14u, (u16)c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(16 /* S0 */, c.V0 + 14u, c.S0);
                        }
                    }
                    // Generic second-block load: S2 as A1, A2 32, S6 and S7 as the position
                    // arguments, and S4 and S5 from the referenced record.
                    if (c.S0 != 0u)
                    {
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                    } else {
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4 /* A0 */, 0, c.A0);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* A1 */, 18 /* S2 */, c.A1);
                        c.A2 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6 /* A2 */, c.A2);
                        c.V0 = memory.ReadU32(c.GP + 4552u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* V0 */, c.GP + 4552u, c.V0);
                        c.A3 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7 /* A3 */, 22 /* S6 */, c.A3);
                        memory.WriteU32(c.SP + 16u, c.S7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(23 /* S7 */, c.SP + 16u, c.S7);
                        memory.WriteU32(c.SP + 20u, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20 /* S4 */, c.SP + 20u, c.S4);
                        memory.WriteU32(c.SP + 24u, c.S5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(21 /* S5 */, c.SP + 24u, c.S5);
                        var euh = c.V0;
                        var eui = c.S1;
                        c.V0 = euh + eui;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* V0 */, 2 /* V0 */, 17 /* S1 */, c.V0, euh, eui);
                        memory.WriteU32(c.SP + 28u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* V0 */, c.SP + 28u, c.V0);
                        c.RA = 0x800BDBD4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, memory);
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* V0 */, c.V0);
                    }
                    // Pass 32 again calls ChangeTPage for the record's halfword +6 with 2.
                    if (c.S3 != c.V0)
                    {
                        c.A1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5 /* A1 */, c.A1);
                    } else {
                        c.A1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5 /* A1 */, c.A1);
                        c.A0 = memory.ReadU32(c.GP + 4552u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /* A0 */, c.GP + 4552u, c.A0);
                        var euj = c.A0;
                        var euk = c.S1;
                        c.A0 = euj + euk;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4 /* A0 */, 4 /* A0 */, 17 /* S1 */, c.A0, euj, euk);
                        var eul = c.A0;
                        c.A0 = c.A0 + 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4 /* A0 */, 4 /* A0 */, 6, c.A0, eul);
                        c.RA = 0x800BDBF4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* RA */, c.RA);
                        ChangeTPage__FPUsi(c, memory);
                    }
                    // Bit 128 is added in the second block only when word +8 was zero, so a record
                    // loaded through a back-reference keeps halfword +14 without it unless the
                    // first block set it.
                    c.T1 = memory.ReadU32(c.SP + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 76u, c.T1);
                    if (c.T1 == 0u)
                    {
                        c.V1 = memory.ReadU32(c.GP + 4552u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3 /* V1 */, c.GP + 4552u, c.V1);
                        var eum = c.S1;
                        var eun = c.V1;
                        c.V1 = eum + eun;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* V1 */, 17 /* S1 */, 3 /* V1 */, c.V1, eum, eun);
                        c.V0 = memory.ReadU16(c.V1 + 14u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /* V0 */, c.V1 + 14u, c.V0);
                        var euo = c.V0;
                        c.V0 = c.V0 | 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2 /* V0 */, 2 /* V0 */, 128, c.V0, euo);
                        memory.WriteU16(c.V1 + 14u, (u16)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /* V0 */, c.V1 + 14u, c.V0);
                    }
                }
            }
            // Advances the record offset by 16, the entry pointer by 12, the pass number by 1, the
            // slot at SP+68 by 1 and the object halfword pointer at SP+88 by 2, keeping all five
            // in lockstep. Changing one stride alone would misalign the records, entries and
            // object halfwords.
            var esh = c.S1;
            c.S1 = c.S1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17 /* S1 */, 17 /* S1 */, 16 /* s=16, us=0010 */, c.S1, esh);
            var esi = c.FP;
            c.FP = c.FP + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30 /* FP */, 30 /* FP */, 12 /* s=12, us=000C */, c.FP, esi);
            var esj = c.S3;
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19 /* S3 */, 19 /* S3 */, 1 /* s=1, us=0001 */, c.S3, esj);
            c.T0 = memory.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 68u, c.T0);
            c.T1 = memory.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 88u, c.T1);
            var esk = c.T0;
            c.T0 = c.T0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8 /* T0 */, 8 /* T0 */, 1 /* s=1, us=0001 */, c.T0, esk);
            var esl = c.T1;
            c.T1 = c.T1 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9 /* T1 */, 9 /* T1 */, 2 /* s=2, us=0002 */, c.T1, esl);
            memory.WriteU32(c.SP + 68u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /* T0 */, c.SP + 68u, c.T0);
            memory.WriteU32(c.SP + 88u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.SP + 88u, c.T1);
        }
        // With flag value 128, the slot after the last pass is published to GP+4584, so a later
        // call starting from that global begins at the next slot; a start of 100 becomes 151.
        c.T0 = memory.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /* T0 */, c.SP + 144u, c.T0);
        var esm = c.T0;
        c.V0 = c.T0 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /* V0 */, 8 /* T0 */, 128 /* u=128, s=128 */, c.V0, esm);
        if (c.V0 != 0u)
        {
            c.T1 = memory.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /* T1 */, c.SP + 68u, c.T1);
            memory.WriteU32(c.GP + 4584u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /* T1 */, c.GP + 4584u, c.T1);
        }
        // Restores RA, FP and S7 to S0 from the frame before popping it.
        c.RA = memory.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31 /* RA */, c.SP + 132u, c.RA);
        c.FP = memory.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30 /* FP */, c.SP + 128u, c.FP);
        c.S7 = memory.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23 /* S7 */, c.SP + 124u, c.S7);
        c.S6 = memory.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22 /* S6 */, c.SP + 120u, c.S6);
        c.S5 = memory.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21 /* S5 */, c.SP + 116u, c.S5);
        c.S4 = memory.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20 /* S4 */, c.SP + 112u, c.S4);
        c.S3 = memory.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19 /* S3 */, c.SP + 108u, c.S3);
        c.S2 = memory.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18 /* S2 */, c.SP + 104u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17 /* S1 */, c.SP + 100u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16 /* S0 */, c.SP + 96u, c.S0);
        // SP is popped last, because every reload above is addressed relative to it.
        var esn = c.SP;
        c.SP = c.SP + 136u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29 /* SP */, 29 /* SP */, 136 /* s=136, us=0088 */, c.SP, esn);
    }
}
