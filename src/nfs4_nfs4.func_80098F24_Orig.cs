/*
 * Runs a speech step for the object whose address arrives in A0, working on guest CPU registers
 * held in CpuContext and guest memory reached through PSMemory. It first makes a table-driven call
 * through the object's table at offset 76 and does nothing more when that call returns zero.
 * Otherwise it picks a value for the object's word at 60 from one of two table lookups, then
 * decides whether speech goes ahead. When it does, it calls SPCHNFS_C_A_INTRO, SPCH_PlaySpeech,
 * SetCar__Q26Speech7SpeakerP8Car_tObj and FindLocation__Q26Speech7SpeakerP8Car_tObj, picks one
 * follow-up call from the object's words at 44 and 20 and a flag bit, plays speech again and
 * clears the words at 20, 40 and 44. Register S2 carries which lookup path was taken into the
 * later choices, and every exit passes through the same register restore.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the object address in A0 and keeps it in S1 for the whole body; S0, S1, S2 and RA are
    /// saved in a 48-byte frame and reloaded at the end, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80098F24_Orig(CpuContext c, IMemory m) {
        // The cast needs the IMemory passed in to be a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory bus = (PSMemory)m;
        uint sp = c.SP;
        // Reserves 48 bytes: offsets 16 to 24 hold outgoing stack arguments for func_8009435C and
        // offsets 32 to 44 hold the saved registers.
        c.SP -= 48;
        // Each PgxpCpu call mirrors the step just before it into the tracking layer, using
        // register numbers (29 is SP, 17 is S1, 31 is RA) and the same values; all of them are
        // skipped when Pgxp.CpuTracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, sp);
        bus.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // S1 keeps the object address for the rest of the body, since A0 is overwritten by every
        // call setup.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        bus.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        bus.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        bus.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // Table-driven call: the word at object+76 points to a table whose entry at 216 is a
        // signed 16-bit offset and at 220 a target address; the offset is added to the object
        // address to form A0, and Dispatcher.Call jumps to the target. The same pattern recurs
        // below with other entry pairs.
        c.V0 = bus.ReadU32(c.S1 + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
        // The half-word is sign-extended, so a stored -8 becomes 0xFFFFFFF8 and adding it to S1
        // moves A0 eight bytes back through uint wraparound.
        c.A0 = (uint)(short)bus.ReadU16(c.V0 + 216);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
        c.V0 = bus.ReadU32(c.V0 + 220);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
        uint t6 = c.S1;
        uint t7 = c.A0;
        c.A0 = t6 + t7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t6, t7);
        // RA is loaded with the return address before each call, because the guest calling
        // convention passes it in register 31.
        c.RA = 2148110168u;
        Dispatcher.Call(c, m, c.V0);
        // A zero result skips all speech work and goes straight to the register restore.
        if (c.V0 != 0) {
            // Copies the object's word at 96 into offset 908 of the block whose address is kept at
            // GP+2108.
            c.V0 = bus.ReadU32(c.GP + 2108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108, c.V0);
            c.V1 = bus.ReadU32(c.S1 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96, c.V1);
            bus.WriteU32(c.V0 + 908, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 908, c.V1);
            c.RA = 2148110192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Dispatch__6Speech returns an address in V0; the word at offset 72 of that block is
            // read and tested below.
            Dispatch__6Speech(c, m);
            c.V0 = bus.ReadU32(c.V0 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
            // S0 becomes a yes/no flag: it is 1 only when that pointer at 72 is non-zero, the word
            // at 72 of the block it points to equals this object, the object's word at 20 is zero
            // and its word at 44 is zero; every other case leaves 0.
            if (c.V0 == 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.RA = 2148110216u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // V0 was overwritten by the load above, so a fresh Dispatch__6Speech result is
                // needed before following the pointer chain two links down.
                Dispatch__6Speech(c, m);
                c.V0 = bus.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                c.V0 = bus.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                if (c.V0 == c.S1) {
                    c.V0 = bus.ReadU32(c.S1 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);
                    if (c.V0 == 0) {
                        c.V0 = bus.ReadU32(c.S1 + 44);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 44, c.V0);
                        uint v0_cmp = c.V0;
                        // Unsigned less-than 1 is true only for zero, so S0 is 1 exactly when the
                        // word at 44 is 0: a value of 0 gives 1, a value of 5 gives 0.
                        bool _temp_1v1 = c.V0 < 1u;
                        c.S0 = (uint)(_temp_1v1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, (ushort)1, c.S0, v0_cmp);
                    }
                }
            }
            // Flag set: the value for the word at 60 comes from two table calls, a base address
            // from this object's 240/244 entry and an index from another object's 136/140 entry.
            if (c.S0 != 0) {
                c.RA = 2148110284u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatch__6Speech(c, m);
                c.V1 = bus.ReadU32(c.S1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 76, c.V1);
                // S2 holds the address at offset 72 of the Dispatch__6Speech result; later
                // branches test S2 against zero, and the other path sets it to 0.
                c.S2 = bus.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 + 72, c.S2);
                c.A0 = (uint)(short)bus.ReadU16(c.V1 + 240);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 240, c.A0);
                c.V0 = bus.ReadU32(c.V1 + 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 244, c.V0);
                uint t6_00 = c.S1;
                uint t7_00 = c.A0;
                c.A0 = t6_00 + t7_00;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t6_00, t7_00);
                c.RA = 2148110312u;
                Dispatcher.Call(c, m, c.V0);
                c.V1 = bus.ReadU32(c.S2 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 76, c.V1);
                // S0 keeps the base address from the 240/244 call; as a callee-saved register
                // under the calling convention, it survives the next call.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A0 = (uint)(short)bus.ReadU16(c.V1 + 136);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 136, c.A0);
                c.V1 = bus.ReadU32(c.V1 + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 140, c.V1);
                uint t6_01 = c.S2;
                uint t7_01 = c.A0;
                c.A0 = t6_01 + t7_01;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, t6_01, t7_01);
                c.RA = 2148110340u;
                // A0 is the S2 object plus its own table offset, so this call acts on that object
                // and not on S1.
                Dispatcher.Call(c, m, c.V1);
                uint v0_sll = c.V0;
                // The index is multiplied by 4 and added to the base, then the word 8 bytes
                // further is read: base 4096 with index 3 reads the word at 4096 + 12 + 8 = 4116.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_sll);
                uint t6_02 = c.S0;
                uint t7_02 = c.V0;
                c.S0 = t6_02 + t7_02;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t6_02, t7_02);
                c.V0 = bus.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                // The chosen word becomes the object's word at 60, which is later passed as A1 to
                // SPCHNFS_C_A_INTRO.
                bus.WriteU32(c.S1 + 60, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60, c.V0);
            } else {
                // Flag clear: the word at 60 is instead read at offset 4 of the address returned
                // by this object's 240/244 call, and S2 is zeroed to mark this path.
                c.V0 = bus.ReadU32(c.S1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                c.A0 = (uint)(short)bus.ReadU16(c.V0 + 240);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                c.V0 = bus.ReadU32(c.V0 + 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                uint t6_03 = c.S1;
                uint t7_03 = c.A0;
                c.A0 = t6_03 + t7_03;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t6_03, t7_03);
                c.RA = 2148110388u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = bus.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                bus.WriteU32(c.S1 + 60, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60, c.V0);
            }
            // The word at 44 picks how speech starts: non-zero runs func_800946D4 and
            // SPCH_PlaySpeech on the block at object+80 and then continues; zero may skip speech
            // depending on S2 and a threshold test.
            c.V0 = bus.ReadU32(c.S1 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 44, c.V0);
            // When skipSpeech is true, only the register restore runs after this point.
            bool skipSpeech = false;
            if (c.V0 != 0) {
                uint t3 = c.S1;
                // object+80 is the block the speech helpers work on; S0 holds that address for the
                // calls below.
                c.A0 = c.S1 + 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)80, c.A0, t3);
                c.RA = 2148110424u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800946D4(c, m);
                uint t2 = c.S1;
                c.S0 = c.S1 + 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)80, c.S0, t2);
                c.RA = 2148110432u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_PlaySpeech(c, m);
                // A0 is set to object+80 after SPCH_PlaySpeech returns, so SPCHNFS_C_A_INTRO
                // receives it.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            } else {
                // A non-zero S2, set on the flag path, forces V0 to 0 so speech is not skipped.
                if (c.S2 != 0) {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.RA = 2148110456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // With S2 zero, a table call on the Dispatch__6Speech result (entry 168/172)
                    // returns a number that decides whether speech is skipped.
                    Dispatch__6Speech(c, m);
                    c.V1 = bus.ReadU32(c.V0 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76, c.V1);
                    c.A0 = (uint)(short)bus.ReadU16(c.V1 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 168, c.A0);
                    c.V1 = bus.ReadU32(c.V1 + 172);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 172, c.V1);
                    uint t6_04 = c.V0;
                    uint t7_04 = c.A0;
                    c.A0 = t6_04 + t7_04;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, t6_04, t7_04);
                    c.RA = 2148110484u;
                    Dispatcher.Call(c, m, c.V1);
                    uint v0_slt = c.V0;
                    // A signed compare followed by xor 1 gives V0 = 1 when the result is 353 or
                    // more: 400 gives 0 then 1 (skip), 100 gives 1 then 0 (play), and a negative
                    // value also plays.
                    bool _temp_3v1 = (int)c.V0 < 353;
                    c.V0 = (uint)(_temp_3v1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)353, c.V0, v0_slt);
                    uint v0_xor = c.V0;
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, v0_xor);
                }
                // Non-zero V0 here means skip; the else branch sets A0 to object+80 for
                // SPCHNFS_C_A_INTRO.
                if (c.V0 != 0) {
                    uint s17 = c.S1;
                    c.S0 = c.S1 + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)80, c.S0, s17);
                    skipSpeech = true;
                } else {
                    uint s17_00 = c.S1;
                    c.S0 = c.S1 + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)80, c.S0, s17_00);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
            }
            if (!skipSpeech) {
                // Arguments for SPCHNFS_C_A_INTRO: A0 is object+80 on each path reaching here, A1
                // is the word at 60 chosen earlier, A2 is the word at 56 and A3 is the address
                // object+24.
                c.A1 = bus.ReadU32(c.S1 + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 60, c.A1);
                c.A2 = bus.ReadU32(c.S1 + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                uint s17_01 = c.S1;
                c.A3 = c.S1 + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)24, c.A3, s17_01);
                c.RA = 2148110520u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCHNFS_C_A_INTRO(c, m);
                c.RA = 2148110528u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_PlaySpeech(c, m);
                // The 216/220 table call is made again, and its result goes as A1 to
                // SetCar__Q26Speech7SpeakerP8Car_tObj with the object as A0.
                c.V0 = bus.ReadU32(c.S1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                c.A0 = (uint)(short)bus.ReadU16(c.V0 + 216);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                c.V0 = bus.ReadU32(c.V0 + 220);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                uint t6_05 = c.S1;
                uint t7_05 = c.A0;
                c.A0 = t6_05 + t7_05;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t6_05, t7_05);
                c.RA = 2148110556u;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2148110568u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
                // A further 216/220 call supplies A1 for
                // FindLocation__Q26Speech7SpeakerP8Car_tObj, again with the object as A0.
                c.V0 = bus.ReadU32(c.S1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                c.A0 = (uint)(short)bus.ReadU16(c.V0 + 216);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                c.V0 = bus.ReadU32(c.V0 + 220);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                uint t6_06 = c.S1;
                uint t7_06 = c.A0;
                c.A0 = t6_06 + t7_06;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t6_06, t7_06);
                c.RA = 2148110596u;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2148110608u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
                // The word at 44 is re-read after the calls above; non-zero goes to func_8009471C
                // with A0 = object+80 and A1 = object+32.
                c.V0 = bus.ReadU32(c.S1 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 44, c.V0);
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    uint s17_03 = c.S1;
                    c.A1 = c.S1 + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)32, c.A1, s17_03);
                    c.RA = 2148110636u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8009471C(c, m);
                } else {
                    // Otherwise a 200/204 table call returns an address whose word at 608 is
                    // tested for the 512 bit (bit 9); when that bit is set, func_80094D90 gets
                    // object+80.
                    c.V0 = bus.ReadU32(c.S1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                    c.A0 = (uint)(short)bus.ReadU16(c.V0 + 200);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 200, c.A0);
                    c.V0 = bus.ReadU32(c.V0 + 204);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 204, c.V0);
                    uint t6_07 = c.S1;
                    uint t7_07 = c.A0;
                    c.A0 = t6_07 + t7_07;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t6_07, t7_07);
                    c.RA = 2148110672u;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = bus.ReadU32(c.V0 + 608);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                    uint t5 = c.V0;
                    c.V0 = c.V0 & 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, t5);
                    if (c.V0 != 0) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2148110700u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80094D90(c, m);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // With the bit clear, the object's word at 20 selects the call: 1 gives
                        // SPCHNFS_C_D_SPBLT_FAILED and 2 gives SPCHNFS_C_D_RDBLK_FAILED, both with
                        // A0 = object+80, A1 = object+8 and A2 = the word at 48; any other value
                        // falls to the S2 test.
                        c.V1 = bus.ReadU32(c.S1 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 20, c.V1);
                        if (c.V1 == c.V0) {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A2 = bus.ReadU32(c.S1 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 48, c.A2);
                            uint s17_04 = c.S1;
                            c.A1 = c.S1 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)8, c.A1, s17_04);
                            c.RA = 2148110740u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SPCHNFS_C_D_SPBLT_FAILED(c, m);
                        } else {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A2 = bus.ReadU32(c.S1 + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 48, c.A2);
                                uint s17_09 = c.S1;
                                c.A1 = c.S1 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)8, c.A1, s17_09);
                                c.RA = 2148110768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SPCHNFS_C_D_RDBLK_FAILED(c, m);
                            } else {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                // A non-zero S2 from the flag path calls func_80093F50, with A0 =
                                // object+80 and A1 = object+8 set here.
                                if (c.S2 != 0) {
                                    uint s17_06 = c.S1;
                                    c.A1 = c.S1 + 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)8, c.A1, s17_06);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 2148110792u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80093F50(c, m);
                                } else {
                                    // func_8009435C takes seven arguments: four in A0 to A3 and
                                    // three on the stack above the 16-byte area reserved for
                                    // register arguments. So SP+16 is the fifth (the word at
                                    // object+52), SP+20 the sixth (object+4) and SP+24 the seventh
                                    // (object+32).
                                    uint s17_05 = c.S1;
                                    c.A1 = c.S1 + 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)8, c.A1, s17_05);
                                    c.A3 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                                    c.A2 = bus.ReadU32(c.S1 + 48);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 48, c.A2);
                                    c.V1 = bus.ReadU32(c.S1 + 52);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 52, c.V1);
                                    uint s17_07 = c.S1;
                                    c.V0 = c.S1 + 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)4, c.V0, s17_07);
                                    bus.WriteU32(c.SP + 20, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                                    uint s17_08 = c.S1;
                                    c.V0 = c.S1 + 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)32, c.V0, s17_08);
                                    bus.WriteU32(c.SP + 24, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                                    bus.WriteU32(c.SP + 16, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                                    c.RA = 2148110836u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_8009435C(c, m);
                                }
                            }
                        }
                    }
                }
                // Each branch of the choice above rejoins here to play speech, then clears the
                // object's words at 20, 44 and 40.
                c.RA = 2148110844u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_PlaySpeech(c, m);
                bus.WriteU32(c.S1 + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 20, 0u);
                bus.WriteU32(c.S1 + 44, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 44, 0u);
                // Both branches clear the word at 40; only the S2-zero path also runs the swap
                // below.
                if (c.S2 != 0) {
                    bus.WriteU32(c.S1 + 40, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 40, 0u);
                } else {
                    bus.WriteU32(c.S1 + 40, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 40, 0u);
                    c.RA = 2148110868u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Saves the current pointer at offset 72 of the Dispatch__6Speech result in
                    // S0, stores this object there for the 112/116 table call, then writes the
                    // saved pointer back. The write-back has to come after the call, or the slot
                    // would keep pointing at this object.
                    Dispatch__6Speech(c, m);
                    c.S0 = bus.ReadU32(c.V0 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 72, c.S0);
                    c.RA = 2148110880u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatch__6Speech(c, m);
                    // Dispatch__6Speech is called anew before each access, so each step uses the
                    // address it returns at that moment.
                    bus.WriteU32(c.V0 + 72, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 72, c.S1);
                    c.RA = 2148110888u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatch__6Speech(c, m);
                    c.V1 = bus.ReadU32(c.V0 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76, c.V1);
                    c.A0 = (uint)(short)bus.ReadU16(c.V1 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 112, c.A0);
                    c.V1 = bus.ReadU32(c.V1 + 116);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 116, c.V1);
                    uint t6_08 = c.V0;
                    uint t7_08 = c.A0;
                    c.A0 = t6_08 + t7_08;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, t6_08, t7_08);
                    c.RA = 2148110916u;
                    // This call acts on the Dispatch__6Speech result plus its own 112 table
                    // offset, while the slot at 72 names this object.
                    Dispatcher.Call(c, m, c.V1);
                    c.RA = 2148110924u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatch__6Speech(c, m);
                    bus.WriteU32(c.V0 + 72, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 72, c.S0);
                }
            }
        }
        // Reloads RA, S2, S1 and S0 from the frame slots they were saved to and frees the 48
        // bytes, so SP matches its value on entry.
        c.RA = bus.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S2 = bus.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = bus.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = bus.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint sp_00 = c.SP;
        c.SP += 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, sp_00);
        return;
    }
}
