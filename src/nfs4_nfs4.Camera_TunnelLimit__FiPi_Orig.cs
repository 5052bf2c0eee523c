/*
 * Takes an index in A0 and a pointer to a signed word in A1, and finds that index's 272-byte
 * record in the table at 0x801105fc. It asks BWorldSm_TunnelFlagSm about two positions: the record
 * itself, and a second one reached through a pointer stored 0x8c bytes before the record. Only
 * when either is flagged does it call func_80080F44 and pass two copied three-word vectors, with
 * the record position, to Newton_FindGroundElevationGeneral. The returned value, adjusted by a
 * table entry and a field of the pointed-to object, is stored through A1 only if smaller than what
 * is there. Camera_UpdateCollisionCam__Fi dispatches through hook slot 635.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_TunnelLimit__FiPi_Orig(CpuContext c, IMemory m)
        {
            // Every memory read and write below goes through b, so the memory passed in is assumed
            // to be a PSMemory.
            var b = (PSMemory)m;
            var uVar2 = c.SP;
            // Reserves a 0x48-byte frame. Offsets 0x10–0x18 and 0x20–0x28 hold copied vectors, and
            // 0x30–0x44 hold S0–S4 and RA, which are reloaded at the end.
            c.SP = c.SP - 0x48;
            if (CpuTracking)
                PgxpCpu.Addi(29, 29, (short)-0x48, c.SP, uVar2);
            b.WriteU32(c.SP + 0x38, c.S2);
            if (CpuTracking)
                PgxpCpu.Sw(18, c.SP + 0x38, c.S2);
            // The index moves to S2 and the output pointer to S4 because A0 and A1 are overwritten
            // as call arguments.
            c.S2 = c.A0;
            if (CpuTracking)
                PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 0x40, c.S4);
            if (CpuTracking)
                PgxpCpu.Sw(20, c.SP + 0x40, c.S4);
            c.S4 = c.A1;
            if (CpuTracking)
                PgxpCpu.Move(20, 5, c.S4);
            b.WriteU32(c.SP + 0x3c, c.S3);
            if (CpuTracking)
                PgxpCpu.Sw(19, c.SP + 0x3c, c.S3);
            // S3 records whether either tunnel check returned nonzero; it alone decides whether
            // the elevation branch runs.
            c.S3 = 0;
            if (CpuTracking)
                PgxpCpu.Move(19, 0, c.S3);
            var uVar7 = c.S2;
            // Shift, add, shift gives index*272. For index 2: 2<<4=32, plus 2 is 34, and 34<<4=544
            // (0x220), so the record is at 0x801105fc+0x220=0x8011081c.
            c.V0 = c.S2 << 4;
            if (CpuTracking)
                PgxpCpu.Sll(2, 18, 4, c.V0, uVar7);
            var uVar6 = c.V0;
            var uVar4 = c.S2;
            c.V0 = uVar6 + uVar4;
            if (CpuTracking)
                PgxpCpu.Add(2, 2, 18, c.V0, uVar6, uVar4);
            b.WriteU32(c.SP + 0x30, c.S0);
            if (CpuTracking)
                PgxpCpu.Sw(16, c.SP + 0x30, c.S0);
            var uVar5 = c.V0;
            c.S0 = c.V0 << 4;
            if (CpuTracking)
                PgxpCpu.Sll(16, 2, 4, c.S0, uVar5);
            c.V0 = 0x80110000;
            if (CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 0x34, c.S1);
            if (CpuTracking)
                PgxpCpu.Sw(17, c.SP + 0x34, c.S1);
            var uVar3 = c.V0;
            c.S1 = c.V0 + 0x5fc;
            if (CpuTracking)
                PgxpCpu.Addi(17, 2, (short)0x5fc, c.S1, uVar3);
            b.WriteU32(c.SP + 0x44, c.RA);
            if (CpuTracking)
                PgxpCpu.Sw(31, c.SP + 0x44, c.RA);
            var uVar10 = c.S0;
            var uVar9 = c.S1;
            c.A0 = uVar10 + uVar9;
            if (CpuTracking)
                PgxpCpu.Add(4, 16, 17, c.A0, uVar10, uVar9);
            // RA is loaded with the emulated return address before each call so the callee sees
            // and saves the value that address expects.
            c.RA = 0x8008122c;
            if (CpuTracking)
                PgxpCpu.Const(31, c.RA);
            BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
            // A nonzero result from the first check sets S3 and skips the second check entirely.
            if (c.V0 != 0) {
                uVar3 = c.S1;
                uVar5 = c.S0;
                c.V0 = uVar3 + uVar5;
                if (CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, uVar3, uVar5);
                c.S3 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(19, c.S3);
            }
            else {
                var uVar8 = c.S1;
                uVar9 = c.S0;
                c.V0 = uVar8 + uVar9;
                if (CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, uVar8, uVar9);
                // Adding 0xffffff74 wraps to subtracting 0x8c in 32-bit arithmetic. The word there
                // is a pointer, and that pointer plus 8 is the second position tested.
                c.A0 = b.ReadU32(c.V0 + 0xffffff74);
                if (CpuTracking)
                    PgxpCpu.Lw(4, c.V0 + 0xffffff74, c.A0);
                uVar5 = c.A0;
                c.A0 = c.A0 + 0x8;
                if (CpuTracking)
                    PgxpCpu.Addi(4, 4, (short)0x8, c.A0, uVar5);
                c.RA = 0x80081240;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
                if (c.V0 != 0) {
                    c.S3 = 1;
                    if (CpuTracking)
                        PgxpCpu.Const(19, c.S3);
                }
            }
            // With no flag set, only V0 changes; the word behind the output pointer is left
            // untouched.
            if (c.S3 == 0) {
                uVar10 = c.S2;
                c.V0 = c.S2 << 4;
                if (CpuTracking)
                    PgxpCpu.Sll(2, 18, 4, c.V0, uVar10);
            }
            else {
                uVar7 = c.S2;
                c.V0 = c.S2 << 4;
                if (CpuTracking)
                    PgxpCpu.Sll(2, 18, 4, c.V0, uVar7);
                uVar10 = c.V0;
                uVar6 = c.S2;
                c.V0 = uVar10 + uVar6;
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 18, c.V0, uVar10, uVar6);
                uVar7 = c.V0;
                // From here S1 holds the record offset and S2 the table base, so the index is no
                // longer available. S0 becomes the record address again.
                c.S1 = c.V0 << 4;
                if (CpuTracking)
                    PgxpCpu.Sll(17, 2, 4, c.S1, uVar7);
                c.V0 = 0x80110000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                uVar6 = c.V0;
                c.S2 = c.V0 + 0x5fc;
                if (CpuTracking)
                    PgxpCpu.Addi(18, 2, (short)0x5fc, c.S2, uVar6);
                uVar10 = c.S1;
                uVar4 = c.S2;
                c.S0 = uVar10 + uVar4;
                if (CpuTracking)
                    PgxpCpu.Add(16, 17, 18, c.S0, uVar10, uVar4);
                c.A0 = c.S0;
                if (CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80081270;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // Called with the record address; V0 comes back as a pointer whose first three
                // words are copied to SP+0x10.
                func_80080F44(c, m);
                uVar7 = c.SP;
                c.A0 = c.SP + 0x20;
                if (CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)0x20, c.A0, uVar7);
                c.A3 = b.ReadU32(c.V0 + 0x0000);
                if (CpuTracking)
                    PgxpCpu.Lw(7, c.V0 + 0x0000, c.A3);
                c.T0 = b.ReadU32(c.V0 + 0x4);
                if (CpuTracking)
                    PgxpCpu.Lw(8, c.V0 + 0x4, c.T0);
                c.T1 = b.ReadU32(c.V0 + 0x8);
                if (CpuTracking)
                    PgxpCpu.Lw(9, c.V0 + 0x8, c.T1);
                b.WriteU32(c.SP + 0x10, c.A3);
                if (CpuTracking)
                    PgxpCpu.Sw(7, c.SP + 0x10, c.A3);
                b.WriteU32(c.SP + 0x14, c.T0);
                if (CpuTracking)
                    PgxpCpu.Sw(8, c.SP + 0x14, c.T0);
                b.WriteU32(c.SP + 0x18, c.T1);
                if (CpuTracking)
                    PgxpCpu.Sw(9, c.SP + 0x18, c.T1);
                uVar6 = c.S2;
                // S2-0x84 plus S1 is the record minus 0x84, which is 8 bytes past the pointer slot
                // at minus 0x8c. Its three words are copied to SP+0x20.
                c.V0 = c.S2 - 0x84;
                if (CpuTracking)
                    PgxpCpu.Addi(2, 18, (short)-0x84, c.V0, uVar6);
                uVar7 = c.S1;
                uVar6 = c.V0;
                c.V0 = uVar7 + uVar6;
                if (CpuTracking)
                    PgxpCpu.Add(2, 17, 2, c.V0, uVar7, uVar6);
                var uVar8 = c.SP;
                // The call receives A0=SP+0x20 (the words from record-0x84), A1=SP+0x10 (the words
                // from func_80080F44's result) and A2=record+8.
                c.A1 = c.SP + 0x10;
                if (CpuTracking)
                    PgxpCpu.Addi(5, 29, (short)0x10, c.A1, uVar8);
                c.A3 = b.ReadU32(c.V0 + 0x0000);
                if (CpuTracking)
                    PgxpCpu.Lw(7, c.V0 + 0x0000, c.A3);
                c.T0 = b.ReadU32(c.V0 + 0x4);
                if (CpuTracking)
                    PgxpCpu.Lw(8, c.V0 + 0x4, c.T0);
                c.T1 = b.ReadU32(c.V0 + 0x8);
                if (CpuTracking)
                    PgxpCpu.Lw(9, c.V0 + 0x8, c.T1);
                b.WriteU32(c.SP + 0x20, c.A3);
                if (CpuTracking)
                    PgxpCpu.Sw(7, c.SP + 0x20, c.A3);
                b.WriteU32(c.SP + 0x24, c.T0);
                if (CpuTracking)
                    PgxpCpu.Sw(8, c.SP + 0x24, c.T0);
                b.WriteU32(c.SP + 0x28, c.T1);
                if (CpuTracking)
                    PgxpCpu.Sw(9, c.SP + 0x28, c.T1);
                uVar9 = c.S0;
                c.A2 = c.S0 + 0x8;
                if (CpuTracking)
                    PgxpCpu.Addi(6, 16, (short)0x8, c.A2, uVar9);
                c.RA = 0x800812b8;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The elevation comes back in V0 and is kept in A0 so it can be added to the
                // candidate afterwards.
                Newton_FindGroundElevationGeneral__FP8coorddefN20(c, m);
                c.V1 = 0x80110000;
                if (CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                // The word at 0x801144e0 picks an entry in the word table at 0x80110790.
                c.V1 = b.ReadU32(c.V1 + 0x44e0);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 0x44e0, c.V1);
                c.A0 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(4, 2, c.A0);
                uVar10 = c.V1;
                // The comparison is signed: values below 16 index directly and larger ones are
                // reduced by 7. So 20 becomes 13, giving 0x80110790+52=0x801107c4, while 5 gives
                // 0x801107a4. Negative values stay negative and index below the table.
                c.V0 = (uint)((int)c.V1 < 0x10 ? 1 : 0);
                if (CpuTracking)
                    PgxpCpu.Slti(2, 3, (short)0x10, c.V0, uVar10);
                if (c.V0 != 0) {
                    c.V0 = 0x80110000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
                else {
                    c.V0 = 0x80110000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    uVar5 = c.V1;
                    c.V1 = c.V1 - 0x7;
                    if (CpuTracking)
                        PgxpCpu.Addi(3, 3, (short)-0x7, c.V1, uVar5);
                }
                uVar3 = c.V0;
                c.V0 = c.V0 + 0x790;
                if (CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)0x790, c.V0, uVar3);
                uVar6 = c.V1;
                c.V1 = c.V1 << 2;
                if (CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, uVar6);
                uVar4 = c.V1;
                uVar3 = c.V0;
                c.V1 = uVar4 + uVar3;
                if (CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, uVar4, uVar3);
                uVar3 = c.S2;
                uVar10 = c.S1;
                c.V0 = uVar3 + uVar10;
                if (CpuTracking)
                    PgxpCpu.Add(2, 18, 17, c.V0, uVar3, uVar10);
                // The pointer at record-0x8c is read again, because V0 was overwritten. Its field
                // at offset 0xa4 is subtracted from the table entry.
                c.V0 = b.ReadU32(c.V0 + 0xffffff74);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 0xffffff74, c.V0);
                c.V1 = b.ReadU32(c.V1);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.V1, c.V1);
                c.V0 = b.ReadU32(c.V0 + 0xa4);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 0xa4, c.V0);
                uVar3 = c.V1;
                uVar9 = c.V0;
                // Candidate equals the table entry, minus the field at 0xa4, plus the elevation
                // from Newton_FindGroundElevationGeneral.
                c.V1 = uVar3 - uVar9;
                if (CpuTracking)
                    PgxpCpu.Sub(3, 3, 2, c.V1, uVar3, uVar9);
                c.V0 = b.ReadU32(c.S4);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.S4, c.V0);
                uVar3 = c.V1;
                uVar8 = c.A0;
                c.V1 = uVar3 + uVar8;
                if (CpuTracking)
                    PgxpCpu.Add(3, 3, 4, c.V1, uVar3, uVar8);
                uVar3 = c.V1;
                uVar8 = c.V0;
                // Signed comparison against the current value behind A1. Only a smaller candidate
                // is written, so repeated calls can only lower the stored value.
                c.V0 = (uint)((int)uVar3 < (int)uVar8 ? 1 : 0);
                if (CpuTracking)
                    PgxpCpu.Slt(2, 3, 2, c.V0, uVar3, uVar8);
                if (c.V0 != 0) {
                    b.WriteU32(c.S4, c.V1);
                    if (CpuTracking)
                        PgxpCpu.Sw(3, c.S4, c.V1);
                }
            }
            // Reloads RA and S0–S4 from the frame slots written at entry, then releases the
            // 0x48-byte frame.
            c.RA = b.ReadU32(c.SP + 0x44);
            if (CpuTracking)
                PgxpCpu.Lw(31, c.SP + 0x44, c.RA);
            c.S4 = b.ReadU32(c.SP + 0x40);
            if (CpuTracking)
                PgxpCpu.Lw(20, c.SP + 0x40, c.S4);
            c.S3 = b.ReadU32(c.SP + 0x3c);
            if (CpuTracking)
                PgxpCpu.Lw(19, c.SP + 0x3c, c.S3);
            c.S2 = b.ReadU32(c.SP + 0x38);
            if (CpuTracking)
                PgxpCpu.Lw(18, c.SP + 0x38, c.S2);
            c.S1 = b.ReadU32(c.SP + 0x34);
            if (CpuTracking)
                PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x30);
            if (CpuTracking)
                PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
            uVar5 = c.SP;
            c.SP = c.SP + 0x48;
            if (CpuTracking)
                PgxpCpu.Addi(29, 29, (short)0x48, c.SP, uVar5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(635)]
        public static void Camera_UpdateCollisionCam__Fi(CpuContext c, IMemory m) {
            // When a handler is installed in slot 635 it replaces the _Orig body completely;
            // otherwise the recompiled body runs.
            var hook = __HookSlots[635];
            if (hook != null) { hook(c, m); return; }
            Camera_UpdateCollisionCam__Fi_Orig(c, m);
        }
    }
}
