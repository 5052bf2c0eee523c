/*
 * Two routines apply a per-channel setting to every record that belongs to a channel. SNDpan_Orig
 * writes a pan byte and sends a derived position to iSNDplatform3dpos. iSNDunsafevol_Orig stores a
 * volume word, then calls iSNDcalcvol and iSNDvol. Both resolve the first argument with
 * iSNDgetchan and then call iSNDpatchkey in a loop until it returns zero, passing the address of a
 * stack cursor that starts at -1. After each nonzero return, the cursor is read as an index into
 * 100-byte records, in a table whose pointer sits at offset 148 of a shared base structure. When
 * PGXP tracking is enabled, each register and memory step is mirrored into it.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDpan_Orig(CpuContext c, IMemory m)
        {
            // SP drops by 40 to make a frame. SP+16 holds the iSNDpatchkey cursor, and SP+24 to
            // SP+36 hold S0, S1, S2 and RA, which are all restored at the end.
            PSMemory b = (PSMemory)m;
            uint _old = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, _old);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 keeps the channel argument across the calls below, because A0 is overwritten for
            // each call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // V0 and the negative offset below form the shared base address kept in S1.
            // iSNDunsafevol_Orig builds the same base in the same way.
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            uint _upper = c.V0;
            c.S1 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(-29796)), c.S1, _upper);
            b.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            // The signed byte at base+60 gates the whole routine. When it is zero, no audio entry,
            // lookup or write happens, and the routine returns -10.
            c.V0 = (uint)(int)(sbyte)b.ReadU8(c.S1 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S2 holds the requested pan for the whole loop. Only its low byte is ever stored, and
            // it is compared against the sign-extended stored byte.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            if (c.V0 == 0u)
            {
                c.V0 = 4294967286u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.RA = 2148431024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The iSNDenteraudio call is paired with the iSNDleaveaudio call after the channel
                // work, on both the failed-lookup and the loop paths.
                iSNDenteraudio(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148431032u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDgetchan(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // A negative channel result skips the loop. The routine still leaves audio and
                // returns that negative value, because V0 is reloaded from S0 afterwards.
                if ((int)c.S0 < 0)
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The cursor at SP+16 starts at -1 and is passed by address to iSNDpatchkey on
                    // every pass.
                    b.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    while (true)
                    {
                        // Interrupts are polled once per pass, so a long walk over many records
                        // does not hold them off.
                        Interrupts.Poll(c,m);
                        uint _upper1 = c.SP;
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, _upper1);
                        c.RA = 2148431060u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDpatchkey(c, m);
                        // A zero return from iSNDpatchkey ends the walk. Any other return means
                        // the cursor now names a record to update.
                        if (c.V0 == 0u) break;
                        // The cursor is scaled by 100. A shift by 1 gives 2i, the add gives 3i, a
                        // shift by 3 gives 24i, the next add gives 25i, and the shift by 2 below
                        // gives 100i. For example, cursor 3 selects the record 300 bytes into the
                        // table.
                        c.V1 = b.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                        uint _upperSH = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _upperSH);
                        uint _upperAdd = c.V0;
                        uint _upperAdd0 = c.V1;
                        c.V0 = _upperAdd + _upperAdd0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _upperAdd, _upperAdd0);
                        uint _upperSH0 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _upperSH0);
                        uint _upperAdd1 = c.V0;
                        uint _upperAdd01 = c.V1;
                        c.V0 = _upperAdd1 + _upperAdd01;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _upperAdd1, _upperAdd01);
                        c.V1 = b.ReadU32(c.S1 + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 148u, c.V1);
                        uint _upperSH1 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _upperSH1);
                        uint _upperAdd2 = c.V1;
                        uint _upperAdd02 = c.V0;
                        c.V1 = _upperAdd2 + _upperAdd02;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _upperAdd2, _upperAdd02);
                        // The stored pan at record+61 is compared with the request. On a match the
                        // loop is left at once and control goes straight to iSNDleaveaudio.
                        c.V0 = (uint)(int)(sbyte)b.ReadU8(c.V1 + 61u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.S2)
                        {
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            break;
                        }
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        // The signed byte at record+51 scales the pan around the centre value 64.
                        // A factor of 1 would leave the pan unchanged, so that branch only stores
                        // the byte and keeps A1 as the raw pan.
                        c.A0 = (uint)(int)(sbyte)b.ReadU8(c.V1 + 51u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 == c.V0)
                        {
                            b.WriteU8(c.V1 + 61u, (byte)c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 61u, c.S2);
                        }
                        else
                        {
                            b.WriteU8(c.V1 + 61u, (byte)c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 61u, c.S2);
                            uint _upper2 = c.A1;
                            // The computation is (pan - 64) * factor + 64, using a signed multiply
                            // of which only LO is kept. For example, pan 96 with factor 2 gives
                            // 32*2+64 = 128, and a negative factor mirrors the pan about 64.
                            c.V0 = c.A1 - 64u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-64)), c.V0, _upper2);
                            uint _upperHL = c.V0;
                            uint _upperHL0 = c.A0;
                            long _multSigned = (long)(int)_upperHL * (long)(int)_upperHL0;
                            c.LO = (uint)_multSigned;
                            c.HI = (uint)(_multSigned >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _upperHL, _upperHL0, true);
                            c.A3 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                            uint _upper3 = c.A3;
                            c.A1 = c.A3 + 64u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, (short)64, c.A1, _upper3);
                        }
                        // The signed offset at record+46 is added with 64 taken away, so a stored
                        // 64 adds nothing. Continuing the example, 128 + 64 - 64 = 128.
                        c.V0 = (uint)(int)(sbyte)b.ReadU8(c.V1 + 46u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _upperAdd3 = c.V0;
                        uint _upperAdd03 = c.A1;
                        c.V0 = _upperAdd3 + _upperAdd03;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _upperAdd3, _upperAdd03);
                        uint _upperAdd4 = c.V0;
                        c.A1 = c.V0 - 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(-64)), c.A1, _upperAdd4);
                        uint _upper4 = c.A1;
                        // The result is clamped to 0..127: anything 128 or above becomes 127, and
                        // negative results become 0. The example value 128 becomes 127.
                        c.V0 = (uint)((int)c.A1 < 128 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)128, c.V0, _upper4);
                        if (c.V0 == 0u)
                        {
                            c.A1 = 127u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        else if ((int)c.A1 < 0)
                        {
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        }
                        // When the word at record+72 is nonzero, it points to a byte table indexed
                        // by the clamped value, and the signed entry found there replaces that
                        // value. When the word is zero, the clamped value is used directly.
                        c.V0 = b.ReadU32(c.V1 + 72u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 72u, c.V0);
                        if (c.V0 == 0u)
                        {
                            uint _upperAdd5 = c.V0;
                            uint _upperAdd06 = c.A1;
                            c.V0 = _upperAdd5 + _upperAdd06;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _upperAdd5, _upperAdd06);
                        }
                        else
                        {
                            uint _upperAdd6 = c.V0;
                            uint _upperAdd07 = c.A1;
                            c.V0 = _upperAdd6 + _upperAdd07;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _upperAdd6, _upperAdd07);
                            c.A1 = (uint)(int)(sbyte)b.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        }
                        uint _upper5 = c.A1;
                        // The value is recentred on 64 and moved into bits 8..15. For example, 127
                        // gives 63<<8 = 0x3F00, 64 gives 0, and 0 gives -64<<8, which the mask
                        // turns into 0xC000. The high byte thus carries a signed offset from
                        // centre.
                        c.A1 = c.A1 - 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-64)), c.A1, _upper5);
                        uint _upperSH2 = c.A1;
                        c.A1 = c.A1 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _upperSH2);
                        c.A0 = b.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                        uint _upper6 = c.A1;
                        c.A1 = c.A1 & 65280u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 65280, c.A1, _upper6);
                        // iSNDplatform3dpos receives the cursor in A0, the packed value in A1 and
                        // zero in A2.
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 2148431248u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDplatform3dpos(c, m);
                        // A0 is reloaded with the channel for the next iSNDpatchkey call.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                c.RA = 2148431264u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDleaveaudio(c, m);
                // The return value is the iSNDgetchan result, whether the loop ran or the lookup
                // was negative.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            // Restores RA, S2, S1 and S0 from the frame and releases its 40 bytes, so callers see
            // their saved registers unchanged.
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S2 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint _upperONE = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _upperONE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1759)]
        public static void iSNDunsafevol(CpuContext c, IMemory m)
        {
            // A non-null entry in hook slot 1759 runs instead of the whole routine, and the
            // original body is then skipped.
            Action<CpuContext, IMemory> _hook = __HookSlots[1759];
            if (_hook != null) { _hook(c, m); return; }
            iSNDunsafevol_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDunsafevol_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint _old = c.SP;
            // The frame is 48 bytes: the cursor is at SP+16, S0 to S3 are at SP+24 to SP+36, and
            // RA is at SP+40.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, _old);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // The volume argument is kept in S0 until the loop, where S0 is reused for the record
            // address. A0 passes unchanged to iSNDgetchan.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            b.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            b.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            b.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // Unlike SNDpan_Orig, this routine does not check the byte at base+60 and does not
            // wrap its work in iSNDenteraudio and iSNDleaveaudio.
            c.RA = 2148431324u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDgetchan(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            // A negative channel result is returned as it is, and no record is touched.
            if ((int)c.S2 < 0)
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            else
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _upper = c.V0;
                // S3 holds the same shared base that SNDpan_Orig keeps in S1, so both routines
                // reach the same record table.
                c.S3 = c.V0 - 29796u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)(-29796)), c.S3, _upper);
                uint _upperSH = c.S0;
                // The volume is shifted into the upper halfword so it can be compared with the
                // word at record+28. For example, 0x50 becomes 0x00500000, and any bits above 15
                // are lost.
                c.S1 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 16, 16, c.S1, _upperSH);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                while (true)
                {
                    Interrupts.Poll(c,m);
                    uint _upper1 = c.SP;
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, _upper1);
                    c.RA = 2148431364u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSNDpatchkey(c, m);
                    // The walk is finished, so the channel result is returned.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                        break;
                    }
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                    c.A0 = b.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    // Records use the same 100-byte stride as in SNDpan_Orig. S0 now holds the
                    // record address and, being saved, survives the calls below.
                    c.V1 = b.ReadU32(c.S3 + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 148u, c.V1);
                    uint _upperSH0 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _upperSH0);
                    uint _upperAdd = c.V0;
                    uint _upperAdd0 = c.A0;
                    c.V0 = _upperAdd + _upperAdd0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _upperAdd, _upperAdd0);
                    uint _upperSH1 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _upperSH1);
                    uint _upperAdd1 = c.V0;
                    uint _upperAdd01 = c.A0;
                    c.V0 = _upperAdd1 + _upperAdd01;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _upperAdd1, _upperAdd01);
                    uint _upperSH2 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _upperSH2);
                    uint _upperAdd2 = c.V1;
                    uint _upperAdd02 = c.V0;
                    c.S0 = _upperAdd2 + _upperAdd02;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, _upperAdd2, _upperAdd02);
                    c.V0 = b.ReadU32(c.S0 + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                    // A record whose word at +28 already equals the shifted volume ends the loop,
                    // and the routine then returns 0 instead of the channel result.
                    if (c.V0 == c.S1)
                    {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        break;
                    }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    // The new volume is stored and the word at +20 is cleared before iSNDcalcvol
                    // is called.
                    b.WriteU32(c.S0 + 28u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 28u, c.S1);
                    b.WriteU32(c.S0 + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
                    c.RA = 2148431432u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSNDcalcvol(c, m);
                    // iSNDvol receives the cursor, reloaded because the previous call may change
                    // A0, and the sign-extended byte at record+45.
                    c.A0 = b.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.A1 = (uint)(int)(sbyte)b.ReadU8(c.S0 + 45u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.RA = 2148431448u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSNDvol(c, m);
                    // The channel is reloaded into A0 for the next iSNDpatchkey call.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
            }
            // Restores RA and S3 to S0 from the frame and releases its 48 bytes. V0 still holds
            // the chosen return value.
            c.RA = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S3 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint _upperONE = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, _upperONE);
        }
    }
}
