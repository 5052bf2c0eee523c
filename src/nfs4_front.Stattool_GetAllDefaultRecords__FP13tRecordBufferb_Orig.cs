/*
 * Loads a table of default records from a file into a temporary block and copies it into a
 * caller's buffer one record at a time, and also copies a single group of records out of a fixed
 * memory table. Each routine works on a MIPS-style CpuContext: arguments arrive in A0/A1,
 * callee-saved S registers are spilled to a frame carved from SP and restored before return, and
 * each register or memory operation is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 * GetAllDefaultRecords reserves 0xE9C bytes, has ReadDefaultRecords fill them, and then walks 11
 * groups of 17 records of 20 bytes each (11 × 17 × 20 = 3740 = 0xE9C). Once the walk ends it
 * releases the block with purgememadr. Each wrapper method checks __HookSlots first, so a
 * registered hook replaces the _Orig body completely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class nfs4_front
{
    /// <summary>
    /// A0 is the destination record buffer and is kept in S6 for the whole call. A1 is a flag that
    /// is passed unchanged to ReadDefaultRecords and is held in S0 until then. The result is the
    /// filled destination buffer, 0xE9C bytes starting at A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Stattool_GetAllDefaultRecords__FP13tRecordBufferb_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint sp = c.SP;
        // The 0x30-byte frame holds S0–S6 at offsets 16 to 40 and RA at 44. The epilogue reads
        // them back from the same slots, so the offsets must stay paired with the restores.
        c.SP -= 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFD0u & 0xFFFFu)), c.SP, sp);
        mem.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, ((uint)((short)(40u & 0xFFFFu))) + c.SP, c.S6);
        // Values that must outlive the calls below are kept in S registers, because the shown
        // routines restore their own S registers before returning.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ((uint)((short)(16u & 0xFFFFu))) + c.SP, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // reservememadr is called with A0 = 0x8001255C, A1 = 0xE9C (the same size that
        // ReadDefaultRecords expects the file to have) and A2 = 0x10.
        c.A0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint _c32 = c.A0;
        c.A0 = c.A0 + 0x255Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x255Cu & 0xFFFFu)), c.A0, _c32);
        c.A1 = 0xE9Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)((short)(44u & 0xFFFFu))) + c.SP, c.RA);
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, ((uint)((short)(36u & 0xFFFFu))) + c.SP, c.S5);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, ((uint)((short)(32u & 0xFFFFu))) + c.SP, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ((uint)((short)(28u & 0xFFFFu))) + c.SP, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ((uint)((short)(24u & 0xFFFFu))) + c.SP, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ((uint)((short)(20u & 0xFFFFu))) + c.SP, c.S1);
        // RA is set to the address after the call, so a callee or hook that saves or inspects RA
        // sees the same return address the machine code would.
        c.RA = 0x8004B1B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.reservememadr(c, m);
        // S5 holds the reserved block. It is the read target for ReadDefaultRecords, the copy
        // source in the loop, and the argument later given to purgememadr.
        c.S5 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x8004B1C4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Stattool_ReadDefaultRecords__FP13tRecordBufferb(c, m);
        // S4 counts groups from 0 to 10. S3 is S4 × 17, the index of the first record in the
        // current group.
        c.S4 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        c.S3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
        while (true)
        {
            // Polling on each iteration lets pending interrupts be serviced during the 187-record
            // copy.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            uint _c33 = c.S3;
            uint _c34 = c.S2;
            c.V0 = _c33 + _c34;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _c33, _c34);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint _c35 = c.V0;
                // The byte offset is index × 20, built from shifts: (v << 2) + v = 5v, then << 2 =
                // 20v. For example, index 18 (group 1, record 1) gives 90, then 360 bytes.
                c.S0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 2, c.S0, _c35);
                uint _c36 = c.S0;
                uint _c37 = c.V0;
                c.S0 = _c36 + _c37;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _c36, _c37);
                uint _c38 = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, _c38);
                uint _c39 = c.S6;
                uint _c40 = c.S0;
                // S1 is the destination record and S0 is the temporary record at the same offset,
                // so record i maps to record i.
                c.S1 = _c39 + _c40;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 22, 16, c.S1, _c39, _c40);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                uint _c41 = c.S5;
                uint _c42 = c.S0;
                c.S0 = _c41 + _c42;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 21, 16, c.S0, _c41, _c42);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8004B1F4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800E6714 gets the destination record in A0 and the temporary record in A1.
                // The word copies below start at +8, so the first 8 bytes of each destination
                // record depend on this call and the converter call.
                nfs4_nfs4.func_800E6714(c, m);
                // A0 is reloaded from S1 because this code does not count on argument registers
                // surviving a call.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8004B1FCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The converter is applied to the destination record only, after func_800E6714 and
                // before the three words are copied.
                Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc(c, m);
                // The words at +8, +12 and +16 are copied one by one, which completes the 20-byte
                // record.
                c.V0 = mem.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)((short)(8u & 0xFFFFu))) + c.S0, c.V0);
                mem.WriteU32(c.S1 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)((short)(8u & 0xFFFFu))) + c.S1, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)((short)(12u & 0xFFFFu))) + c.S0, c.V0);
                mem.WriteU32(c.S1 + 12u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)((short)(12u & 0xFFFFu))) + c.S1, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((uint)((short)(16u & 0xFFFFu))) + c.S0, c.V0);
                // S2 is incremented between the load and the store. V0 is not touched, so the
                // stored word is the one loaded from +16.
                uint _c43 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(1u & 0xFFFFu)), c.S2, _c43);
                mem.WriteU32(c.S1 + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((uint)((short)(16u & 0xFFFFu))) + c.S1, c.V0);
                // The inner loop continues while S2 < 17 (a signed compare), so each group covers
                // indices S3 through S3 + 16.
                c.V0 = (((int)c.S2) < ((int)0x11u)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)(0x11u & 0xFFFFu)), c.V0, c.S2);
                if (c.V0 == 0) break;
                uint _c44 = c.S3;
                uint _c45 = c.S2;
                // The next record's index is computed here and is consumed at the top of the inner
                // loop.
                c.V0 = _c44 + _c45;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _c44, _c45);
            }
            uint _c46 = c.S3;
            uint _c47 = c.S2;
            c.V0 = _c46 + _c47;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _c46, _c47);
            uint _c48 = c.S4;
            c.S4 = c.S4 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(1u & 0xFFFFu)), c.S4, _c48);
            // The outer loop continues while S4 < 11. With S3 advancing by 17, the indices run
            // from 0 to 186, so the last record occupies bytes 3720–3739 and the copy ends exactly
            // at 0xE9C.
            c.V0 = (((int)c.S4) < ((int)0xBu)) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(0xBu & 0xFFFFu)), c.V0, c.S4);
            if (c.V0 == 0) break;
            uint _c49 = c.S3;
            c.S3 = c.S3 + 0x11u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)(0x11u & 0xFFFFu)), c.S3, _c49);
        }
        uint _c50 = c.S3;
        c.S3 = c.S3 + 0x11u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)(0x11u & 0xFFFFu)), c.S3, _c50);
        // The block is released only after every record has been read from it, because the loop
        // uses S5 as its source.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.RA = 0x8004B244u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        // Every S register and RA is reloaded from its slot, and SP is then raised by 0x30.
        // Without this, the caller would see this routine's loop counters in its own S registers.
        c.RA = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)((short)(44u & 0xFFFFu))) + c.SP, c.RA);
        c.S6 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, ((uint)((short)(40u & 0xFFFFu))) + c.SP, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, ((uint)((short)(36u & 0xFFFFu))) + c.SP, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, ((uint)((short)(32u & 0xFFFFu))) + c.SP, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, ((uint)((short)(28u & 0xFFFFu))) + c.SP, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ((uint)((short)(24u & 0xFFFFu))) + c.SP, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ((uint)((short)(20u & 0xFFFFu))) + c.SP, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ((uint)((short)(16u & 0xFFFFu))) + c.SP, c.S0);
        uint _c51 = c.SP;
        c.SP = c.SP + 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x30u & 0xFFFFu)), c.SP, _c51);
        return;
    }
    /// <summary>
    /// Hook slot 824 is checked on every call. When it is set, the hook receives the same context
    /// and memory, and the _Orig body does not run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(824)]
    public static void Stattool_ReadDefaultRecords__FP13tRecordBufferb(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[824];
        if (hook != null) { hook(c, m); return; }
        Stattool_ReadDefaultRecords__FP13tRecordBufferb_Orig(c, m);
    }

    /// <summary>
    /// A0 is the buffer to fill, which needs room for 0xE9C bytes. A1 selects one of two sprintf
    /// formats that build a file name at SP+16. The formatted name must fit in the 80 bytes before
    /// the S0 slot at SP+96.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Stattool_ReadDefaultRecords__FP13tRecordBufferb_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint sp = c.SP;
        c.SP -= 0x68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFF98u & 0xFFFFu)), c.SP, sp);
        mem.WriteU32(c.SP + 96u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ((uint)((short)(96u & 0xFFFFu))) + c.SP, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // A nonzero A1 picks the format at 0x80012564, and zero picks 0x80012574. Both branches
        // pass the word stored at 0x801177B0 as the third sprintf argument.
        if (c.A1 != 0u)
        {
            // RA is saved in both branches because sprintf is called on both paths.
            mem.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)((short)(100u & 0xFFFFu))) + c.SP, c.RA);
            uint _c52 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16u & 0xFFFFu)), c.A0, _c52);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = mem.ReadU32(c.V0 + 0x77B0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ((uint)((short)(0x77B0u & 0xFFFFu))) + c.V0, c.A2);
            c.A1 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint _c53 = c.A1;
            c.A1 = c.A1 + 0x2564u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x2564u & 0xFFFFu)), c.A1, _c53);
        }
        else
        {
            mem.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)((short)(100u & 0xFFFFu))) + c.SP, c.RA);
            uint _c54 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16u & 0xFFFFu)), c.A0, _c54);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = mem.ReadU32(c.V0 + 0x77B0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ((uint)((short)(0x77B0u & 0xFFFFu))) + c.V0, c.A2);
            c.A1 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint _c55 = c.A1;
            c.A1 = c.A1 + 0x2574u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x2574u & 0xFFFFu)), c.A1, _c55);
        }
        c.RA = 0x8004B2B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.sprintf(c, m);
        uint _c56 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16u & 0xFFFFu)), c.A0, _c56);
        c.RA = 0x8004B2BCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // filesize is given the formatted name, and its V0 result is compared with 0xE9C.
        nfs4_nfs4.filesize(c, m);
        c.V1 = 0xE9Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // If the size differs, the file is not loaded; instead func_800F24D4 receives the buffer
        // and 0xE9C. For example, a 3740-byte file takes the load path, and any other returned
        // value takes this one.
        if (c.V0 != c.V1)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0xE9Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8004B2E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800F24D4(c, m);
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint _c57 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16u & 0xFFFFu)), c.A0, _c57);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x8004B2D4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // loadfileatadrz receives the name in A0 and the destination buffer in A1.
            nfs4_nfs4.loadfileatadrz(c, m);
        }
        // Only RA and S0 were spilled, so only they are restored before the 0x68-byte frame is
        // dropped.
        c.RA = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)((short)(100u & 0xFFFFu))) + c.SP, c.RA);
        c.S0 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ((uint)((short)(96u & 0xFFFFu))) + c.SP, c.S0);
        uint _c58 = c.SP;
        c.SP = c.SP + 0x68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x68u & 0xFFFFu)), c.SP, _c58);
        return;
    }
    /// <summary>
    /// Hook slot 825 works the same way: a set hook replaces GetRecords_Orig entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(825)]
    public static void Stattool_GetRecords__FsP13tRecordBuffer(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[825];
        if (hook != null) { hook(c, m); return; }
        Stattool_GetRecords__FsP13tRecordBuffer_Orig(c, m);
    }

    /// <summary>
    /// A0 is a group index and A1 is passed untouched to blockmove. Shifting left 16 and then
    /// arithmetic-right 16 sign-extends the low half, so only the low 16 bits matter and 0xFFFF
    /// acts as −1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Stattool_GetRecords__FsP13tRecordBuffer_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint sp = c.SP;
        c.SP -= 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE8u & 0xFFFFu)), c.SP, sp);
        uint _c59 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _c59);
        uint _c60 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _c60);
        uint _c61 = c.A0;
        // The multiplier is built from shifts and adds: 4a + a = 5a, 5a << 4 = 80a, 5a + 80a =
        // 85a, and 85a << 2 = 340a = 0x154 × a. For example, a = 2 gives 0x2A8, so the table
        // address is 0x8011604C + 0x2A8 = 0x801162F4.
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _c61);
        uint _c62 = c.V0;
        uint _c63 = c.A0;
        c.V0 = _c62 + _c63;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _c62, _c63);
        uint _c64 = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _c64);
        uint _c65 = c.V0;
        uint _c66 = c.V1;
        c.V0 = _c65 + _c66;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _c65, _c66);
        uint _c67 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _c67);
        c.A0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint _c68 = c.A0;
        c.A0 = c.A0 + 0x604Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x604Cu & 0xFFFFu)), c.A0, _c68);
        uint _c69 = c.V0;
        uint _c70 = c.A0;
        c.A0 = _c69 + _c70;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, _c69, _c70);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)((short)(16u & 0xFFFFu))) + c.SP, c.RA);
        // The length 0x154 (340 bytes) is one 17-record group of 20 bytes and equals the stride.
        // Consecutive indices therefore address adjacent, non-overlapping blocks, and blockmove is
        // called with the table entry in A0 and the caller's buffer in A1.
        c.A2 = 0x154u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8004B32Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.blockmove(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)((short)(16u & 0xFFFFu))) + c.SP, c.RA);
        uint _c71 = c.SP;
        c.SP = c.SP + 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x18u & 0xFFFFu)), c.SP, _c71);
        return;
    }
    /// <summary>
    /// Hook slot 826 guards the lap-time entry point. A set hook runs in place of the _Orig method
    /// and returns immediately.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(826)]
    public static void Stattool_ReturnRecordLapTime__Fs(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[826];
        if (hook != null) { hook(c, m); return; }
        Stattool_ReturnRecordLapTime__Fs_Orig(c, m);
    }
}
