/*
 * Three front-end screen routines (ProcessInput, DrawDropShadow, DrawVideoLines) are each reached
 * through a hook-slot wrapper, which runs the delegate in __HookSlots when one is set and
 * otherwise the _Orig body. The bodies run MIPS-style code against a CpuContext and PSMemory: they
 * lower c.SP for a stack frame, save RA (and S0) there, pass arguments in A0–A3, and set RA to a
 * constant before each call. When Pgxp.CpuTracking is on, each register or memory step is mirrored
 * to PgxpCpu, using MIPS register numbers (29 SP, 31 RA, 16 S0, 2 V0 and so on). ProcessInput may
 * call SwapBackground and clear a byte. DrawDropShadow builds four 36-byte records from a table,
 * links them into a list, then calls FeDraw_SetABRMode.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Dispatch wrapper for slot 605. A non-null delegate in __HookSlots[605] fully replaces the
    /// body, so the _Orig routine runs only when no hook is installed. Slots 606 and 607 below
    /// follow the same pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(605)]
    public static void ProcessInput__11tScreenMain7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
        var slot = __HookSlots[605];
        if (slot != null) {
            slot(c, m);
        } else {
            ProcessInput__11tScreenMain7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__11tScreenMain7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        var ram = (PSMemory)m;
        uint temp_sp;
        temp_sp = c.SP;
        // Opens a 24-byte frame with RA at SP+20 and S0 at SP+16. Both are reloaded from those
        // slots before SP is raised again, so the caller sees its own S0 and RA.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, temp_sp); }
        ram.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // A2, the third argument, is used as a pointer. Only the value 16 in the word it points to
        // leads to any work; any other value goes straight to the frame teardown.
        c.V1 = ram.ReadU32(c.A2 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 0, c.V1); }
        c.V0 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0) {
            c.S0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        } else {
            // S0 holds the base that the equal branch adds 6568 to, to reach a global pointer
            // word.
            c.S0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            // Follows the pointer stored at base + 6568 and reads the word at offset 324 of that
            // object. The signed test means zero, or any word with the top bit set, skips the
            // rest.
            c.V0 = ram.ReadU32(c.S0 + 6568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 6568, c.V0); }
            c.V0 = ram.ReadU32(c.V0 + 324);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 324, c.V0); }
            if (unchecked((int) c.V0) > 0) {
                // A1 = -1 (0xFFFFFFFF) is the int argument to SwapBackground. A0 is not written in
                // this routine, so the callee gets whatever A0 held on entry.
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // A constant return address imitates the one a MIPS jal would leave in RA.
                c.RA = 2147711436;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SwapBackground__11tScreenMaini(c, m);
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // S0 is callee-saved, so it still holds the base after the call. The pointer at
                // base + 6568 is loaded again because V0 and V1 may have been overwritten by the
                // call.
                c.V1 = ram.ReadU32(c.S0 + 6568);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 6568, c.V1); }
                c.V0 = ram.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904, c.V0); }
                c.V1 = ram.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4, c.V1); }
                uint temp_s5;
                temp_s5 = c.V0;
                // Example: if the word at base + 7904 is P, the byte at 2148597760 + 22716 is
                // cleared only when the word at offset 4 of the object equals P + 2592.
                c.V0 = temp_s5 + 2592;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)2592), c.V0, temp_s5); }
                if (c.V1 != c.V0) {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    ram.WriteU8(c.V0 + 22716, (byte)(0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 22716, 0); }
                }
            }
        }
        // Shared exit for all paths: RA, S0 and SP get back their entry values.
        c.RA = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint temp_sp_5;
        temp_sp_5 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_5); }
    }

    /// <summary>
    /// Dispatch wrapper for slot 606: the hook delegate if set, otherwise
    /// DrawDropShadow__11tScreenMain_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(606)]
    public static void DrawDropShadow__11tScreenMain(CpuContext c, IMemory m) {
        var slot = __HookSlots[606];
        if (slot != null) {
            slot(c, m);
        } else {
            DrawDropShadow__11tScreenMain_Orig(c, m);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawDropShadow__11tScreenMain_Orig(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        uint temp_sp;
        temp_sp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, temp_sp); }
        // This body saves only RA (at SP+16), since it changes no callee-saved register.
        ram.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        // Loop state set up once. T0 counts records, and T2 and T4 hold the addresses of two
        // pointer words, T2 being 4 bytes past T4. A3 keeps the low 24 bits of a word and T3 the
        // top 8 bits. T1 is a value stored twice per record, and A2 walks a source table at
        // 2147811328 + 8120.
        c.T0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
        c.T2 = 528482304;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        uint temp_t2;
        temp_t2 = c.T2;
        c.T2 = c.T2 | 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, unchecked((ushort)4), c.T2, temp_t2); }
        c.T4 = 528482304;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
        c.A3 = 16711680;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        uint temp_a3;
        temp_a3 = c.A3;
        c.A3 = c.A3 | 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, unchecked((ushort)65535), c.A3, temp_a3); }
        c.T3 = 4278190080;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
        c.T1 = 8388608;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        uint temp_t1;
        temp_t1 = c.T1;
        c.T1 = c.T1 | 32896;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, unchecked((ushort)32896), c.T1, temp_t1); }
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint temp_v0;
        temp_v0 = c.V0;
        c.A2 = c.V0 + 8120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)8120), c.A2, temp_v0); }
        // Each pass polls interrupts and takes the next 36-byte record at the cursor word that T2
        // points to. It then links that record in front of the list whose head word T4 points to.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = ram.ReadU32(c.T2 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2 + 0, c.A0); }
            c.A1 = ram.ReadU32(c.T4 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.T4 + 0, c.A1); }
            c.V1 = ram.ReadU32(c.A0 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0, c.V1); }
            c.V0 = ram.ReadU32(c.A1 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0, c.V0); }
            uint temp_v1;
            temp_v1 = c.V1;
            uint temp_t32;
            temp_t32 = c.T3;
            // The record header keeps its own top 8 bits and takes the low 24 bits of the current
            // head word, so the record points where the head pointed before.
            c.V1 = temp_v1 & temp_t32;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, temp_v1, temp_t32); }
            uint temp_v0_2;
            temp_v0_2 = c.V0;
            uint temp_a32;
            temp_a32 = c.A3;
            c.V0 = temp_v0_2 & temp_a32;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, temp_v0_2, temp_a32); }
            uint temp_v1_2;
            temp_v1_2 = c.V1;
            uint temp_v0_3;
            temp_v0_3 = c.V0;
            c.V1 = temp_v1_2 | temp_v0_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_2, temp_v0_3); }
            ram.WriteU32(c.A0 + 0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 0, c.V1); }
            c.V1 = ram.ReadU32(c.A1 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 0, c.V1); }
            uint temp_a01;
            temp_a01 = c.A0;
            // The cursor is advanced by 36 before the record is filled; over four passes it moves
            // 144 bytes.
            c.V0 = temp_a01 + 36;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)36), c.V0, temp_a01); }
            ram.WriteU32(c.T2 + 0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T2 + 0, c.V0); }
            uint temp_a0;
            temp_a0 = c.A0;
            uint temp_a34;
            temp_a34 = c.A3;
            // The head keeps its top byte and takes the low 24 bits of the record's address,
            // making this record the first entry. Each later record is therefore linked ahead of
            // the earlier ones.
            c.V0 = temp_a0 & temp_a34;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 7, c.V0, temp_a0, temp_a34); }
            uint temp_v1_3;
            temp_v1_3 = c.V1;
            uint temp_t30;
            temp_t30 = c.T3;
            c.V1 = temp_v1_3 & temp_t30;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, temp_v1_3, temp_t30); }
            uint temp_v1_4;
            temp_v1_4 = c.V1;
            uint temp_v0_4;
            temp_v0_4 = c.V0;
            c.V1 = temp_v1_4 | temp_v0_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_4, temp_v0_4); }
            c.V0 = 58;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU32(c.A1 + 0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 0, c.V1); }
            // T1 goes to +4 and +12, and zero to +20 and +28. The byte stores to +7 and +3 come
            // after the word stores that cover those bytes (+4, and the header at +0). Moving them
            // earlier would let the wider stores overwrite them.
            ram.WriteU32(c.A0 + 4, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0 + 4, c.T1); }
            ram.WriteU8(c.A0 + 7, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.V0); }
            c.V0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU32(c.A0 + 12, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0 + 12, c.T1); }
            ram.WriteU32(c.A0 + 28, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 28, 0u); }
            ram.WriteU32(c.A0 + 20, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 20, 0u); }
            ram.WriteU8(c.A0 + 3, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.V0); }
            // The eight halfwords of the current 16-byte table entry are copied in order to record
            // offsets 8, 10, 16, 18, 24, 26, 32 and 34, that is pairs at 8-byte steps from +8.
            c.V0 = ram.ReadU16(c.A2 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 0, c.V0); }
            ram.WriteU16(c.A0 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 8, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 2, c.V0); }
            ram.WriteU16(c.A0 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 10, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 4, c.V0); }
            ram.WriteU16(c.A0 + 16, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 16, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 6, c.V0); }
            ram.WriteU16(c.A0 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 18, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 8, c.V0); }
            ram.WriteU16(c.A0 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 24, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 10, c.V0); }
            ram.WriteU16(c.A0 + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 26, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 12, c.V0); }
            uint temp_t02;
            temp_t02 = c.T0;
            c.T0 = temp_t02 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, temp_t02); }
            ram.WriteU16(c.A0 + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 32, c.V0); }
            c.V0 = ram.ReadU16(c.A2 + 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 14, c.V0); }
            ram.WriteU16(c.A0 + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 34, c.V0); }
            uint temp_t03;
            temp_t03 = c.T0;
            // After each pass T0 reads 1, 2, 3 and then 4, and the loop breaks at 4. That gives
            // four records built from table entries 0 to 3, with A2 moving 16 bytes between
            // passes.
            c.V0 = unchecked((int)c.T0) < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, unchecked((short)4), c.V0, temp_t03); }
            if (c.V0 == 0) {
                break;
            }
            uint temp_a22;
            temp_a22 = c.A2;
            c.A2 = temp_a22 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, temp_a22); }
        }
        uint temp_a23;
        temp_a23 = c.A2;
        c.A2 = temp_a23 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, temp_a23); }
        // With all four records linked, FeDraw_SetABRMode is called with A0 = 2. RA is then
        // reloaded from SP+16 and the 24-byte frame is released.
        c.A0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2147711744;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FeDraw_SetABRMode__Fi(c, m);
        c.RA = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        uint temp_sp_2;
        temp_sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2); }
    }

    /// <summary>
    /// Dispatch wrapper for slot 607: the hook delegate if set, otherwise
    /// DrawVideoLines__11tScreenMain_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(607)]
    public static void DrawVideoLines__11tScreenMain(CpuContext c, IMemory m) {
        var slot = __HookSlots[607];
        if (slot != null) {
            slot(c, m);
        } else {
            DrawVideoLines__11tScreenMain_Orig(c, m);
        }
    }
}
