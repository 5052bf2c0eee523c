/*
 * Builds a formatted name in a stack buffer with sprintf and passes it, with the value 0x10, to
 * func_800E63D4. That call returns a buffer whose first word is read as a record count. The body
 * reserves count*204 bytes, stores the count and the reserved address in the object passed in A0,
 * and calls blockmove on the records that follow the count. It then walks every record to set flag
 * bytes in the object and to rewrite record byte 4 as an index. Finally it hands the returned
 * buffer to purgememadr. Both public entry points let a registered hook replace the body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(53)]
    public static void LoadDescription__11tCarManager(CpuContext c, IMemory m)
    {
        // A non-null hook in slot 53 runs instead of the body, so the body is skipped entirely;
        // with no hook the call falls through to the _Orig body.
        var hook = __HookSlots[53];
        if (hook is not null) { hook(c, m); return; }
        LoadDescription__11tCarManager_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadDescription__11tCarManager_Orig(CpuContext c, IMemory m)
    {
        // The body assumes the memory is a PSMemory; the cast throws for any other IMemory
        // implementation.
        var pm = (PSMemory)m;
        // A 0x70-byte frame holds saved S0, S1 and RA at 0x60..0x68, with a text buffer at SP+0x10
        // below them. Each following PgxpCpu call repeats the preceding operation for the PGXP
        // tracker, using MIPS register numbers (29 = SP, 16 = S0, 17 = S1, 31 = RA), and runs only
        // when CpuTracking is set.
        var tmp0 = c.SP; c.SP = c.SP - 0x70u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFF90u)), c.SP, tmp0);
        pm.WriteU32(c.SP + 0x60u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x60u, c.S0);
        // S0 keeps the incoming object pointer across all later calls, because A0 is reused for
        // arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // sprintf receives destination SP+0x10, the two fixed addresses in A1 and A3, and the word
        // loaded from 0x801177B4 in A2.
        var tmp1 = c.SP; c.A0 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10u)), c.A0, tmp1);
        c.A1 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        var tmp2 = c.A1; c.A1 = c.A1 + 0x1ACu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x1ACu)), c.A1, tmp2);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A3 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A2 = pm.ReadU32(c.V0 + 0x77B4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x77B4u, c.A2);
        var tmp3 = c.A3; c.A3 = c.A3 + 0x1B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(0x1B4u)), c.A3, tmp3);
        pm.WriteU32(c.SP + 0x68u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x68u, c.RA);
        pm.WriteU32(c.SP + 0x64u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x64u, c.S1);
        // Each RA constant is the return address the callee would see, set before every call to
        // keep the register state consistent.
        c.RA = unchecked(0x800172B0u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.sprintf(c, m);
        // The object pointer is passed to the dispatched routine at 0x8001743C before anything is
        // stored into it.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = unchecked(0x800172B8u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 0x8001743Cu);
        // The formatted buffer and 0x10 go to func_800E63D4. Its result in V0 is kept in S1 until
        // purgememadr at the end.
        var tmp4 = c.SP; c.A0 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10u)), c.A0, tmp4);
        c.A1 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = unchecked(0x800172C4u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800E63D4(c, m);
        c.A0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var tmp5 = c.A0; c.A0 = c.A0 + 0x1C0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1C0u)), c.A0, tmp5);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // The first word of the returned buffer is the record count N.
        c.V1 = pm.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.A2 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // The shifts and adds compute N*204 without a multiply: 3N, then 3N + 48N = 51N, then
        // 51N*4. For N = 3 the size is 612 (0x264).
        var tmp6 = c.V1; c.A1 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 1, c.A1, tmp6);
        var tmp7 = c.A1; var tmp8 = c.V1; c.A1 = tmp7 + tmp8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, tmp7, tmp8);
        var tmp9 = c.A1; c.V0 = c.A1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, c.V0, tmp9);
        var tmp10 = c.A1; var tmp11 = c.V0; c.A1 = tmp10 + tmp11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmp10, tmp11);
        var tmp12 = c.A1; c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, tmp12);
        // Object word 0 receives the count, and it is reread from here as the loop bound.
        pm.WriteU32(c.S0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        c.RA = unchecked(0x800172F4u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // reservememadr is called with A0 = 0x800101C0, A1 = N*204 and A2 = 0. The address it
        // returns becomes object word 4, the base of the record array.
        nfs4_nfs4.reservememadr(c, m);
        // blockmove gets A0 = S1+4, the records just past the count word, and A1 = the reserved
        // address. A2 = N*204 is recomputed from the stored count.
        var tmp13 = c.S1; c.A0 = c.S1 + 0x4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)(0x4u)), c.A0, tmp13);
        c.V1 = pm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        pm.WriteU32(c.S0 + 0x4u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 0x4u, c.A1);
        var tmp14 = c.V1; c.A2 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 1, c.A2, tmp14);
        var tmp15 = c.A2; var tmp16 = c.V1; c.A2 = tmp15 + tmp16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, tmp15, tmp16);
        var tmp17 = c.A2; c.V0 = c.A2 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, tmp17);
        var tmp18 = c.A2; var tmp19 = c.V0; c.A2 = tmp18 + tmp19;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, tmp18, tmp19);
        var tmp20 = c.A2; c.A2 = c.A2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, tmp20);
        c.RA = unchecked(0x8001731Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.blockmove(c, m);
        c.V0 = pm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        // A zero count skips all record processing. The returned buffer is still passed to
        // purgememadr.
        if (c.V0 == 0u)
        {
            c.T1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        }
        else
        {
            c.T1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.T2 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            // T1 is the record index i. It is kept sign-extended from its low 16 bits by shifting
            // left 16 and then arithmetically right 16.
            var tmp41 = c.T1; c.V0 = c.T1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, tmp41);
            while (true)
            {
                // Interrupts are polled once per outer and once per inner iteration, so long loops
                // still service them.
                Interrupts.Poll(c, m);
                var tmp21 = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp21);
                var tmp22 = c.V0; c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, tmp22);
                var tmp23 = c.V1; var tmp24 = c.V0; c.V1 = tmp23 + tmp24;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp23, tmp24);
                var tmp25 = c.V1; c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, tmp25);
                var tmp26 = c.V1; var tmp27 = c.V0; c.V1 = tmp26 + tmp27;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp26, tmp27);
                // The record address is base + i*204, with the base reread from object word 4 each
                // time. For i = 2 it is base + 408.
                c.V0 = pm.ReadU32(c.S0 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x4u, c.V0);
                var tmp28 = c.V1; c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp28);
                var tmp29 = c.V1; var tmp30 = c.V0; c.A0 = tmp29 + tmp30;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, tmp29, tmp30);
                // A nonzero byte 7 makes the code mark the object. The signed byte at record
                // offset 0, read as b, selects entries at object+0x208+b and object+0x238+b, and
                // both get the value 1 from T2.
                c.V0 = pm.ReadU8(c.A0 + 0x7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u)
                {
                    c.A3 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                }
                else
                {
                    c.A3 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.V0 = (uint)(sbyte)(pm.ReadU8(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var tmp36 = c.S0; var tmp37 = c.V0; c.V0 = tmp36 + tmp37;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, tmp36, tmp37);
                    pm.WriteU8(c.V0 + 0x208u, (byte)c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x208u, c.T2);
                    // The address formed here is base + i*204 again, so the second write also uses
                    // the signed byte at record offset 0.
                    c.V0 = pm.ReadU32(c.S0 + 0x4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x4u, c.V0);
                    var tmp38 = c.V1; var tmp39 = c.V0; c.V0 = tmp38 + tmp39;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, tmp38, tmp39);
                    c.V0 = (uint)(sbyte)(pm.ReadU8(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var tmp40 = c.S0; var tmp42 = c.V0; c.V0 = tmp40 + tmp42;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, tmp40, tmp42);
                    pm.WriteU8(c.V0 + 0x238u, (byte)c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x238u, c.T2);
                }
                c.V0 = pm.ReadU32(c.S0 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x4u, c.V0);
                // T0 saves i*204 because V1 is overwritten in the inner loop and the record
                // address must be rebuilt from it.
                c.T0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
                var tmp43 = c.T0; var tmp44 = c.V0; c.A1 = tmp43 + tmp44;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 8, 2, c.A1, tmp43, tmp44);
                // L is the sum of bytes 0xAC and 0xAD. It bounds a search over the signed bytes
                // starting at record offset 0xAF, and L = 0 skips the search.
                c.V0 = pm.ReadU8(c.A1 + 0xACu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = pm.ReadU8(c.A1 + 0xADu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var tmp45 = c.V0; var tmp46 = c.V1; c.V0 = tmp45 + tmp46;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp45, tmp46);
                if (c.V0 == 0u)
                {
                    c.A2 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                }
                else
                {
                    c.A2 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    var tmp47 = c.A1; var tmp48 = c.A2; c.V0 = tmp47 + tmp48;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, tmp47, tmp48);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Step j compares the signed byte at record+0xAF+j with the unsigned byte
                        // at record+4. A byte above 127 at 0xAF+j becomes negative here, so it
                        // cannot equal byte 4.
                        c.V1 = (uint)(sbyte)(pm.ReadU8(c.V0 + 0xAFu));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = pm.ReadU8(c.A1 + 0x4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V1 != c.V0)
                        {
                            var tmp50 = c.A3; c.V1 = c.A3 + 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, unchecked((short)(0x1u)), c.V1, tmp50);
                        }
                        else
                        {
                            var tmp49 = c.A3; c.V1 = c.A3 + 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, unchecked((short)(0x1u)), c.V1, tmp49);
                            // On a match, byte 4 is replaced by the position j where it was found.
                            // For example, byte 4 = 7 and bytes 0xAF.. = 3, 7 give j = 1. With no
                            // match, byte 4 keeps its value.
                            pm.WriteU8(c.A1 + 0x4u, (byte)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x4u, c.A3);
                            break;
                        }
                        c.A3 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                        // The record address and L are recomputed from object word 4 on every step
                        // rather than cached.
                        c.V0 = pm.ReadU32(c.S0 + 0x4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x4u, c.V0);
                        var tmp51 = c.V1; c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, tmp51);
                        var tmp52 = c.T0; var tmp53 = c.V0; c.A1 = tmp52 + tmp53;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 8, 2, c.A1, tmp52, tmp53);
                        c.V0 = pm.ReadU8(c.A1 + 0xACu);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = pm.ReadU8(c.A1 + 0xADu);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        var tmp54 = c.V1; c.A2 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 3, 16, c.A2, tmp54);
                        var tmp55 = c.V0; var tmp56 = c.A0; c.V0 = tmp55 + tmp56;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp55, tmp56);
                        // The search continues while j < L, compared as signed values. The record
                        // then ends without a write when no match is found.
                        var tmp57 = c.A2; var tmp58 = c.V0; c.V0 = (uint)((int)tmp57 < (int)tmp58 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, tmp57, tmp58);
                        if (c.V0 == 0u)
                        {
                            var tmp61 = c.A1; var tmp62 = c.A2; c.V0 = tmp61 + tmp62;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, tmp61, tmp62);
                            break;
                        }
                        var tmp59 = c.A1; var tmp60 = c.A2; c.V0 = tmp59 + tmp60;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, tmp59, tmp60);
                    }
                }
                // After each record, i is incremented and sign-extended from 16 bits, then
                // compared unsigned against the stored count. If the index wraps to a negative
                // 16-bit value it compares as a huge number and ends the loop.
                var tmp63 = c.T1; c.V0 = c.T1 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, unchecked((short)(0x1u)), c.V0, tmp63);
                c.T1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
                var tmp64 = c.V0; c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp64);
                c.V1 = pm.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                var tmp65 = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp65);
                var tmp66 = c.V0; var tmp67 = c.V1; c.V0 = (uint)(tmp66 < tmp67 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, tmp66, tmp67);
                if (c.V0 == 0u) break;
                var tmp68 = c.T1; c.V0 = c.T1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, tmp68);
            }
            var tmp69 = c.T1; c.V0 = c.T1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, tmp69);
        }
        // The buffer returned by func_800E63D4, kept in S1, goes to purgememadr. This happens
        // after the copy into the reserved block.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = unchecked(0x80017428u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        // The saved RA, S1 and S0 are restored and the 0x70-byte frame is released, so the caller
        // sees its registers and SP unchanged.
        c.RA = pm.ReadU32(c.SP + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x68u, c.RA);
        c.S1 = pm.ReadU32(c.SP + 0x64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x64u, c.S1);
        c.S0 = pm.ReadU32(c.SP + 0x60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x60u, c.S0);
        var tmp70 = c.SP; c.SP = c.SP + 0x70u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x70u)), c.SP, tmp70);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(54)]
    public static void ReleaseDescription__11tCarManager(CpuContext c, IMemory m)
    {
        // Hook slot 54 overrides ReleaseDescription in the same way slot 53 overrides
        // LoadDescription; without a hook the _Orig version runs.
        var hook = __HookSlots[54];
        if (hook is not null) { hook(c, m); return; }
        ReleaseDescription__11tCarManager_Orig(c, m);
    }
}
