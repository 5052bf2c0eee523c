/*
 * Builds one drawing primitive for the record passed in A1 and picks the kind of build from the
 * record's first byte. Bytes 1 to 14 index a 14-word table, and the word loaded from it is matched
 * against fixed values. Each match runs one local block, and any value that does not match is
 * handed to Dispatcher.Call. Most blocks either fill four 8-byte vertices at SP+40 and pass them
 * to Sfx_AdditivePrim, or project vertices through the Gte, fill a 40-byte primitive at the
 * address held in S3+4 and link it by depth into the word array at S3+0. All inputs and results
 * travel through the CpuContext registers, the stack frame and memory, so the caller must place
 * the first argument in A0 and the record in A1.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Works on the emulated CPU state in c and the memory in m instead of C# parameters: A0
    /// carries the first argument, A1 the record that is read throughout, and results leave only as
    /// memory writes. S0, S1, S2, S3 and RA are saved at SP+200 to SP+216 and reloaded at
    /// L_0x7F0A5E18, so the caller's values in those registers come back on every path that ends at
    /// that label. NoInlining keeps the method a separate call target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sfx_BuildSouffleFacet__FP13DRender_tViewP17Souffle_tISouffle_Orig(CpuContext c, IMemory m)
    {
        // Every read and write below goes through b, so m must really be a PSMemory. Any other
        // IMemory makes this cast throw InvalidCastException before the stack pointer is touched
        // or anything is written.
        var b = (PSMemory)m;
        uint _saved_sp = c.SP;
        // Allocates a 224-byte frame. SP+16 is the slot that a fifth call argument is read from.
        // SP+24 to SP+195 hold vertices, vectors and copied words. SP+200 to SP+216 keep the saved
        // registers. The epilogue at L_0x7F0A5E18 adds the same 224 back.
        c.SP = c.SP - 224;
        // Each register or memory step is mirrored to PgxpCpu only when Pgxp.CpuTracking is set,
        // passing register numbers (29 is SP, 4 to 7 are A0 to A3, 16 to 19 are S0 to S3, 31 is
        // RA) together with the new and old values. The Gte loads and stores further down call
        // PgxpCpu.Lwc2 and PgxpCpu.Swc2 without that check.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-224)), c.SP, _saved_sp); }
        b.WriteU32(c.SP + 200, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 200, c.S0); }
        // The first argument is parked in S0 and the record in S2 because these are registers this
        // method saves and restores itself, while A0 and A1 are overwritten by every call setup
        // below.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        b.WriteU32(c.SP + 208, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 208, c.S2); }
        // From here on S2 is the record pointer. Fields read from it include the type byte at +0,
        // a byte at +3, words at +8, +12 to +20, +24 to +32, +56 and +64, and halfwords at +48 to
        // +52 and +58.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        b.WriteU32(c.SP + 216, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 216, c.RA); }
        b.WriteU32(c.SP + 212, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 212, c.S3); }
        b.WriteU32(c.SP + 204, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 204, c.S1); }
        // The record's first byte selects the build. Subtracting 1 and then testing it unsigned
        // against 14 accepts only bytes 1 to 14. Byte 0 becomes 4294967295 and fails, as does any
        // byte from 15 to 255, and those records return through the normal epilogue with nothing
        // drawn and nothing written.
        c.V0 = b.ReadU8(c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        var _t000 = c.V0;
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-1)), c.V1, _t000); }
        var _t001 = c.V1;
        // For example, byte 1 gives V1 = 0 and passes, byte 14 gives 13 and passes, and byte 15
        // gives 14 and fails, because the test is strictly below 14.
        c.V0 = (c.V1 < 14) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 14, c.V0, _t001); }
        // S3 receives the same fixed base on both sides of this branch. Every later use of S3+0,
        // S3+4, S3+8 and S3+20, and the value stored at SP+16 for Sfx_AdditivePrim, therefore sees
        // this value whichever way the test went.
        if (c.V0 != 0) goto L_0x7F0A4D6C;
        c.S3 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
        goto L_0x7F0A5E18;
L_0x7F0A4D6C:
        c.S3 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
        // V0 becomes the start of a 14-word table and V1 becomes the byte offset (type - 1) * 4.
        // For type 3 the entry read is the word at offset 8, and for type 14 it is the word at
        // offset 52.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint _t002 = c.V0;
        c.V0 = c.V0 + 28992;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 28992, c.V0, _t002); }
        uint _t003 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _t003); }
        var _t004 = c.V1;
        var _t005 = c.V0;
        c.V1 = _t004 + _t005;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t004, _t005); }
        // Loads the table entry. Here it is never used as an address for reading; it is only
        // compared with the fixed values below to pick a block, and it becomes the target only
        // when passed to Dispatcher.Call.
        c.V0 = b.ReadU32(c.V1 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0, c.V0); }
        uint _t006 = c.V0;
        // The ordered <= tests split the range and the == tests select a label, so each listed
        // value reaches exactly one block. Two values lead straight out: 2148397608 goes to the
        // full epilogue and 2148397808 goes to L_0x7F0A594C. Any other value reaches L_0x7F0A51F0,
        // including one that falls between two listed values.
        if (_t006 <= 2148396040u) goto L_0x7F0A513C;
        if (_t006 <= 2148397704u) goto L_0x7F0A51B4;
        if (_t006 <= 2148397736u) goto L_0x7F0A51D0;
        if (_t006 == 2148397764u) goto L_0x7F0A5188;
        if (_t006 == 2148397776u) goto L_0x7F0A5190;
        if (_t006 == 2148397808u) goto L_0x7F0A594C;
        goto L_0x7F0A51F0;
L_0x7F0A513C:
        if (_t006 <= 2148394112u) goto L_0x7F0A518C;
        if (_t006 <= 2148395288u) goto L_0x7F0A51A8;
        if (_t006 == 2148395512u) goto L_0x7F8A5208;
        if (_t006 == 2148395776u) goto L_0x7F8A51F4;
        if (_t006 == 2148396040u) goto L_0x7F8A5200;
        goto L_0x7F0A51F0;
L_0x7F0A518C:
        if (_t006 <= 2148394000u) goto L_0x7F0A51C4;
        if (_t006 == 2148394076u) goto L_0x7F8A5198;
        if (_t006 == 2148394112u) goto L_0x7F8A51A0;
        goto L_0x7F0A51F0;
L_0x7F0A51A8:
        if (_t006 == 2148394624u) goto L_0x7F8A51C4;
        if (_t006 == 2148395288u) goto L_0x7F8A5220;
        goto L_0x7F0A51F0;
L_0x7F0A51C4:
        if (_t006 == 2148393972u) goto L_0x7F8A5178;
        if (_t006 == 2148394000u) goto L_0x7F8A5190;
        goto L_0x7F0A51F0;
L_0x7F0A51D0:
        if (_t006 == 2148397712u) goto L_0x7F0A5148;
        if (_t006 == 2148397736u) goto L_0x7F0A516C;
        goto L_0x7F0A51F0;
L_0x7F0A51B4:
        if (_t006 <= 2148397012u) goto L_0x7F0A51E4;
        if (_t006 == 2148397608u) goto L_0x7F0A5E18;
        if (_t006 == 2148397704u) goto L_0x7F0A5144;
        goto L_0x7F0A51F0;
L_0x7F0A51E4:
        if (_t006 == 2148396348u) goto L_0x7F8A51CC;
        if (_t006 == 2148397012u) goto L_0x7F8A51E8;
        goto L_0x7F0A51F0;
// Entries that match none of the listed values are handed to Dispatcher.Call with the entry as the
// target. Control returns to the caller as soon as that call comes back.
L_0x7F0A51F0:
        Dispatcher.Call(c, m, c.V0);
        return;
// Entry 2148393972 calls Sfx_BuildSmokeFacet with A0 = record, A1 = the buffer at SP+24 and A2 =
// the word read from the global at 2148794368 - 6956. It then passes SP+24 to the shared tail at
// L_0x7F0A5964, which adds A1 = SP+40, A2 = 0 and A3 = 15 and calls Sfx_AdditivePrim.
L_0x7F8A5178:
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        c.A2 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 - 6956);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 6956, c.A2); }
        var _t007 = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, _t007); }
        // RA is loaded with a fixed value before each direct call so the context holds that value
        // while the callee runs. The C# call itself returns to the next line regardless of RA.
        c.RA = 2148393992u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap(c, m);
        var _t008 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, _t008); }
        goto L_0x7F0A5964;
// Entry 2148394000 makes the same Sfx_BuildSmokeFacet call as entry 2148393972, with the same
// three arguments, and then checks the record's byte at +3 before drawing.
L_0x7F8A5190:
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        c.A2 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 - 6956);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 6956, c.A2); }
        var _t009 = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, _t009); }
        c.RA = 2148394020u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap(c, m);
        // Byte +3 is compared unsigned against 18. Below 18, the record's first byte is
        // overwritten with 1, so the next call with this record takes the table entry for type 1.
        // From 18 to 255 the first byte is left alone. For example, +3 = 17 rewrites the type to
        // 1, while +3 = 18 keeps it. V0 = 1 is set on both branches, and only the write differs.
        c.V0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        var _t00a = c.V0;
        c.V0 = (c.V0 < 18) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 18, c.V0, _t00a); }
        if (c.V0 != 0) goto L_0x7F0A5158;
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_0x7F0A515C;
L_0x7F0A5158:
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU8(c.S2, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2, c.V0); }
// Sfx_AdditivePrim is called with A0 = SP+24, A1 = SP+40, A2 = 0 and A3 = 15. The S3 base goes in
// the stack slot at SP+16, which is where a fifth argument is read under the MIPS calling
// convention this context follows.
L_0x7F0A515C:
        b.WriteU32(c.SP + 16, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
        var _t00b = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, _t00b); }
        var _t00c = c.SP;
        c.A1 = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 40, c.A1, _t00c); }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.A3 = 15u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.RA = 2148394068u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sfx_AdditivePrim__FP12Draw_tPixMapP7SVECTORiiP10Sfx_tCache(c, m);
        goto L_0x7F0A5E18;
// Entry 2148394076 makes the same Sfx_BuildSmokeFacet call and then calls Sfx_AdditivePrim through
// L_0x7F0A596C. Here A2 = 1 instead of 0, and A3 = 15 and the SP+16 argument are set at that
// label.
L_0x7F8A5198:
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        c.A2 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 - 6956);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 6956, c.A2); }
        var _t13b = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, _t13b); }
        c.RA = 2148394096u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap(c, m);
        var _t13c = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, _t13c); }
        var _t13d = c.SP;
        c.A1 = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 40, c.A1, _t13d); }
        c.A2 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        goto L_0x7F0A596C;
// Entry 2148394112 builds a quad between the record's halfword point at +48 and a second point
// derived from the record. The three words at +24, +28 and +32 are copied to SP+72 first, so
// Math_NormalizeVector works on the copy and the record itself is not passed to it.
L_0x7F8A51A0:
        c.T2 = b.ReadU32(c.S2 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S2 + 24, c.T2); }
        c.T3 = b.ReadU32(c.S2 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.S2 + 28, c.T3); }
        c.T4 = b.ReadU32(c.S2 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S2 + 32, c.T4); }
        b.WriteU32(c.SP + 72, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 72, c.T2); }
        b.WriteU32(c.SP + 76, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 76, c.T3); }
        b.WriteU32(c.SP + 80, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 80, c.T4); }
        var _t00d = c.SP;
        c.A0 = c.SP + 72;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 72, c.A0, _t00d); }
        c.RA = 2148394144u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Math_NormalizeVector receives A0 = SP+72, and the three words at SP+72 to SP+80 are read
        // back after it returns.
        Math_NormalizeVector__FP8coorddef(c, m);
        var _t00e = c.SP;
        c.A0 = c.SP + 72;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 72, c.A0, _t00e); }
        // Each component of the offset point is the record word at +12, +16 or +20 minus four
        // times the matching word at SP+72 after the call. With a record word of 1000 and a
        // component of 10, the result is 960. The results overwrite SP+72 to SP+80 in place, so
        // the values read back from the call are gone once all three are done.
        c.V0 = b.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 72, c.V0); }
        c.V1 = b.ReadU32(c.S2 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 12, c.V1); }
        var _t00f = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t00f); }
        var _t010 = c.V1;
        var _t011 = c.V0;
        c.V1 = _t010 - _t011;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t010, _t011); }
        c.V0 = b.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 76, c.V0); }
        var _t012 = c.SP;
        c.A1 = c.SP + 88;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 88, c.A1, _t012); }
        b.WriteU32(c.SP + 72, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 72, c.V1); }
        c.V1 = b.ReadU32(c.S2 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 16, c.V1); }
        var _t013 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t013); }
        var _t014 = c.V1;
        var _t015 = c.V0;
        c.V1 = _t014 - _t015;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t014, _t015); }
        c.V0 = b.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 80, c.V0); }
        // A2 = first argument + 8 is the third argument to Sfx_Transform. A0 = SP+72 holds the
        // offset point, and A1 = SP+88 is where three signed halfwords are read back after the
        // call.
        var _t016 = c.S0;
        c.A2 = c.S0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, 8, c.A2, _t016); }
        b.WriteU32(c.SP + 76, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 76, c.V1); }
        c.V1 = b.ReadU32(c.S2 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 20, c.V1); }
        var _t017 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t017); }
        var _t018 = c.V1;
        var _t019 = c.V0;
        c.V1 = _t018 - _t019;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t018, _t019); }
        b.WriteU32(c.SP + 80, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 80, c.V1); }
        c.RA = 2148394220u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // After this call, only the halfwords at SP+88, SP+90 and SP+92 are used from the
        // Sfx_Transform step. They are referred to below as the moved point.
        Sfx_Transform__FP8coorddefP7SVECTORT0(c, m);
        // The halfword at SP+92 is read sign-extended and compared signed against 64. Below 64,
        // negative values included, V1 is set to 1 and L_0x7F0A5540 leaves through the epilogue
        // without drawing. A value of 64 or more continues to L_0x7F0A52D4 with S0 = SP+24.
        c.V0 = (uint)(short)(b.ReadU16(c.SP + 92));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 92, c.V0); }
        var _t01a = c.V0;
        c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 64, c.V0, _t01a); }
        // S0 is set to SP+24 on both branches, so the vertex writes at S0+16 to S0+44 further down
        // land at SP+40 to SP+68.
        if (c.V0 != 0) goto L_0x7F0A52BC;
        var _t01b = c.SP;
        c.S0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 24, c.S0, _t01b); }
        goto L_0x7F0A52D4;
L_0x7F0A52BC:
        var _t01c = c.SP;
        c.S0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 24, c.S0, _t01c); }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        goto L_0x7F0A5540;
// Takes the signed difference between the first halfword of the moved point at SP+88 and the
// record's halfword at +48. The next tests decide from it whether the point is pushed away from
// the reference.
L_0x7F0A52D4:
        c.A0 = (uint)(short)(b.ReadU16(c.SP + 88));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 88, c.A0); }
        c.V1 = (uint)(short)(b.ReadU16(c.S2 + 48));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t01d = c.A0;
        var _t01e = c.V1;
        c.V0 = _t01d - _t01e;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, _t01d, _t01e); }
        // Both branches apply one rule: if the absolute difference is below 32, the point is moved
        // (L_0x7F0A5318); otherwise it is kept (L_0x7F0A53A4). A positive difference is tested
        // directly, and a zero or negative one is tested through the reversed subtraction, so a
        // difference of -31 also counts as close.
        if ((int)c.V0 <= 0) goto L_0x7F0A52EC;
        {
            var _t01f = c.V0;
            c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, _t01f); }
        }
        if (c.V0 != 0) goto L_0x7F0A5318;
        goto L_0x7F0A53A4;
L_0x7F0A52EC:
        var _t020 = c.V0;
        c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, _t020); }
        var _t13e = c.V1;
        var _t13f = c.A0;
        c.V0 = _t13e - _t13f;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 4, c.V0, _t13e, _t13f); }
        var _t140 = c.V0;
        c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, _t140); }
        if (c.V0 == 0) goto L_0x7F0A53A4;
// Pushes the first halfword of the point to exactly 32 from the reference, on the point's side. If
// the reference is below the point the result is reference + 32, and otherwise it is reference -
// 32. With reference 100 and point 110 the stored value is 132. With point 90 it is 68, and equal
// values also give 68.
L_0x7F0A5318:
        c.V1 = (uint)(short)(b.ReadU16(c.SP + 88));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 88, c.V1); }
        c.V0 = (uint)(short)(b.ReadU16(c.S2 + 48));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 48, c.V0); }
        var _t021 = c.V0;
        var _t022 = c.V1;
        c.V0 = ((int)_t021 < (int)_t022) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _t021, _t022); }
        // ReadU16 here is not sign-extended, but only the low 16 bits are written back to SP+88,
        // so the stored halfword is the same as with a signed load.
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        if (c.V0 == 0) goto L_0x7F0A5380;
        var _t023 = c.V1;
        c.V0 = c.V1 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 32, c.V0, _t023); }
        goto L_0x7F0A539C;
L_0x7F0A5380:
        var _t024 = c.V1;
        c.V0 = c.V1 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 32, c.V0, _t024); }
        var _t025 = c.V1;
        c.V0 = c.V1 - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(-32)), c.V0, _t025); }
        goto L_0x7F0A539C;
L_0x7F0A539C:
        b.WriteU16(c.SP + 88, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 88, c.V0); }
// Fills four 8-byte vertices at SP+40, SP+48, SP+56 and SP+64 (S0 + 16, 24, 32, 40). In order they
// are: the reference point from record +48 to +52 raised by 32 in its second halfword, the moved
// point raised by 32, the moved point lowered by 32, and the reference lowered by 32. The list
// goes round the outline of the quad.
L_0x7F0A53A4:
        c.V0 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 48, c.V0); }
        b.WriteU16(c.S0 + 16, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16, c.V0); }
        c.V0 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 50, c.V0); }
        var _t026 = c.V0;
        c.V0 = c.V0 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, _t026); }
        b.WriteU16(c.S0 + 18, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 18, c.V0); }
        c.V0 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 52, c.V0); }
        b.WriteU16(c.S0 + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 20, c.V0); }
        c.V0 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 48, c.V0); }
        b.WriteU16(c.S0 + 40, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 40, c.V0); }
        c.V0 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 50, c.V0); }
        var _t027 = c.V0;
        c.V0 = c.V0 - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, _t027); }
        b.WriteU16(c.S0 + 42, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 42, c.V0); }
        c.V0 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 52, c.V0); }
        b.WriteU16(c.S0 + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 44, c.V0); }
        // The moved point's three halfwords are read from SP+88 to SP+92 at this stage, so the
        // value written by the push-away step is the one used. Its second halfword at SP+90 gets
        // the same ±32 as the reference.
        c.V0 = b.ReadU16(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 88, c.V0); }
        b.WriteU16(c.S0 + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 24, c.V0); }
        c.V0 = b.ReadU16(c.SP + 90);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 90, c.V0); }
        var _t028 = c.V0;
        c.V0 = c.V0 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, _t028); }
        b.WriteU16(c.S0 + 26, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 26, c.V0); }
        c.V0 = b.ReadU16(c.SP + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 92, c.V0); }
        b.WriteU16(c.S0 + 28, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 28, c.V0); }
        c.V0 = b.ReadU16(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 88, c.V0); }
        b.WriteU16(c.S0 + 32, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 32, c.V0); }
        c.V0 = b.ReadU16(c.SP + 90);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 90, c.V0); }
        var _t029 = c.V0;
        c.V0 = c.V0 - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, _t029); }
        b.WriteU16(c.S0 + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
        c.V0 = b.ReadU16(c.SP + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 92, c.V0); }
        // V1 = 0 marks the quad as built, so L_0x7F0A5540 takes the drawing path. The early exit
        // for a third halfword below 64 reached the same label with V1 = 1.
        c.V1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        b.WriteU16(c.S0 + 36, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 36, c.V0); }
// V1 decides the outcome: a nonzero value goes to the epilogue with nothing drawn, and zero
// continues to L_0x7F0A554C. A0 is set to SP+24 on both branches.
L_0x7F0A5540:
        if (c.V1 == 0) goto L_0x7F0A554C;
        var _t02a = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, _t02a); }
        goto L_0x7F0A5E18;
// Picks 16 bytes to copy. The table at 2148597760 + 15884 is indexed by 6 minus the record's byte
// at +3, shifted left by A2 = 2 to make a word offset. For a byte of 2 the index is 4, so the word
// at offset 16 is read and used as the source address.
L_0x7F0A554C:
        var _t02b = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, _t02b); }
        var _t02c = c.SP;
        c.A1 = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 40, c.A1, _t02c); }
        c.A2 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var _t02d = c.V1;
        c.V1 = c.V1 + 15884;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 15884, c.V1, _t02d); }
        c.A3 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var _t02e = c.V0;
        var _t02f = c.A3;
        c.V0 = _t02e - _t02f;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, _t02e, _t02f); }
        var _t030 = c.A2;
        var _t031 = c.V0;
        c.V0 = _t031 << ((int)_t030 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)_t030 & 31, c.V0, _t031); }
        var _t032 = c.V0;
        var _t033 = c.V1;
        c.V0 = _t032 + _t033;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t032, _t033); }
        c.V0 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
        // The 16 bytes at that address are copied to SP+24 to SP+39 with
        // ReadWordLeft/ReadWordRight and WriteWordLeft/WriteWordRight pairs. These pairs move
        // whole words even when the source or destination is not word aligned. SP+24 is then
        // passed as the first argument, next to the vertices at SP+40.
        c.T2 = b.ReadWordLeft(c.T2, c.V0 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = b.ReadWordRight(c.T2, c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T3 = b.ReadWordLeft(c.T3, c.V0 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        c.T3 = b.ReadWordRight(c.T3, c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        c.T4 = b.ReadWordLeft(c.T4, c.V0 + 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
        c.T4 = b.ReadWordRight(c.T4, c.V0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
        c.T5 = b.ReadWordLeft(c.T5, c.V0 + 15);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
        c.T5 = b.ReadWordRight(c.T5, c.V0 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
        b.WriteWordLeft(c.SP + 27, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27, c.T2); }
        b.WriteWordRight(c.SP + 24, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24, c.T2); }
        b.WriteWordLeft(c.SP + 31, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.T3); }
        b.WriteWordRight(c.SP + 28, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28, c.T3); }
        b.WriteWordLeft(c.SP + 35, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 35, c.T4); }
        b.WriteWordRight(c.SP + 32, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 32, c.T4); }
        b.WriteWordLeft(c.SP + 39, c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 39, c.T5); }
        b.WriteWordRight(c.SP + 36, c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.T5); }
        // This path calls Sfx_AdditivePrim with A2 = 2 and A3 = 40 instead of 0 and 15. It joins
        // at L_0x7F0A5974, after both have been set.
        c.A3 = 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        goto L_0x7F0A5974;
// Entry 2148394624 writes a primitive directly. The word 773324800 | 4112 is stored at SP+72 and
// copied with unaligned word moves to SP+108. It is written later as the primitive's word at +4.
L_0x7F8A51C4:
        c.V0 = 773324800u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint _t034 = c.V0;
        c.V0 = c.V0 | 4112;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 4112, c.V0, _t034); }
        b.WriteU32(c.SP + 72, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 72, c.V0); }
        c.T2 = b.ReadWordLeft(c.T2, c.SP + 75);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = b.ReadWordRight(c.T2, c.SP + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        b.WriteWordLeft(c.SP + 111, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 111, c.T2); }
        b.WriteWordRight(c.SP + 108, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 108, c.T2); }
        // Copies record +24 to +32 to SP+152 and normalizes the copy, then copies record +12 to
        // +20 to SP+164. Both three-word vectors then sit side by side in the frame for the
        // arithmetic below.
        c.T2 = b.ReadU32(c.S2 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S2 + 24, c.T2); }
        c.T3 = b.ReadU32(c.S2 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.S2 + 28, c.T3); }
        c.T4 = b.ReadU32(c.S2 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S2 + 32, c.T4); }
        b.WriteU32(c.SP + 152, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 152, c.T2); }
        b.WriteU32(c.SP + 156, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 156, c.T3); }
        b.WriteU32(c.SP + 160, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 160, c.T4); }
        var _t035 = c.SP;
        c.A0 = c.SP + 152;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 152, c.A0, _t035); }
        c.RA = 2148394688u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Math_NormalizeVector__FP8coorddef(c, m);
        c.T2 = b.ReadU32(c.S2 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S2 + 12, c.T2); }
        c.T3 = b.ReadU32(c.S2 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.S2 + 16, c.T3); }
        c.T4 = b.ReadU32(c.S2 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S2 + 20, c.T4); }
        b.WriteU32(c.SP + 164, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 164, c.T2); }
        b.WriteU32(c.SP + 168, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 168, c.T3); }
        b.WriteU32(c.SP + 172, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 172, c.T4); }
        // Multiplies each normalized component by the signed halfword at record +58 into HI/LO. It
        // keeps the low word, shifts it right arithmetically by 4, and subtracts the result from
        // the matching SP+164 word, storing the outcome over the normalized copy at SP+152. With a
        // component of 256 and a halfword of 32, the product 8192 becomes 512, and 1000 - 512 =
        // 488 is stored.
        c.V1 = (uint)(short)(b.ReadU16(c.S2 + 58));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 58, c.V1); }
        c.V0 = b.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 152, c.V0); }
        var _t036 = c.V0;
        var _t037 = c.V1;
        var _t038 = (long)(int)_t036 * (long)(int)_t037;
        c.LO = (uint)_t038;
        c.HI = (uint)(_t038 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, _t036, _t037, true); }
        c.T6 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(14, c.T6, c.LO); }
        c.V0 = b.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 156, c.V0); }
        var _t039 = c.V0;
        var _t03a = c.V1;
        var _t03b = (long)(int)_t039 * (long)(int)_t03a;
        c.LO = (uint)_t03b;
        c.HI = (uint)(_t03b >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, _t039, _t03a, true); }
        // Sets up Sfx_ThickenXZ: A0 = S1 = SP+120, A1 = SP+152 (the offset point), A2 = SP+164
        // (the copied record words) and A3 = first argument + 8. S1 holds SP+120 because the
        // three-vertex projection later reads from it.
        var _t03c = c.SP;
        c.S1 = c.SP + 120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, 120, c.S1, _t03c); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
        c.V0 = b.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 160, c.V0); }
        var _t03d = c.SP;
        c.A1 = c.SP + 152;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 152, c.A1, _t03d); }
        var _t03e = c.V0;
        var _t03f = c.V1;
        var _t040 = (long)(int)_t03e * (long)(int)_t03f;
        c.LO = (uint)_t040;
        c.HI = (uint)(_t040 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, _t03e, _t03f, true); }
        var _t041 = c.SP;
        c.A2 = c.SP + 164;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 164, c.A2, _t041); }
        var _t042 = c.S0;
        c.A3 = c.S0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, 8, c.A3, _t042); }
        c.V0 = b.ReadU32(c.SP + 164);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 164, c.V0); }
        var _t043 = c.T6;
        c.V1 = (uint)((int)_t043 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 14, 4, c.V1, _t043); }
        var _t044 = c.V0;
        var _t045 = c.V1;
        c.V0 = _t044 - _t045;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _t044, _t045); }
        b.WriteU32(c.SP + 152, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 152, c.V0); }
        c.V0 = b.ReadU32(c.SP + 168);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 168, c.V0); }
        var _t046 = c.T1;
        c.V1 = (uint)((int)_t046 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 9, 4, c.V1, _t046); }
        var _t047 = c.V0;
        var _t048 = c.V1;
        c.V0 = _t047 - _t048;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _t047, _t048); }
        b.WriteU32(c.SP + 156, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 156, c.V0); }
        c.V0 = b.ReadU32(c.SP + 172);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 172, c.V0); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
        var _t049 = c.T0;
        c.V1 = (uint)((int)_t049 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 4, c.V1, _t049); }
        var _t04a = c.V0;
        var _t04b = c.V1;
        c.V0 = _t04a - _t04b;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _t04a, _t04b); }
        b.WriteU32(c.SP + 160, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 160, c.V0); }
        c.RA = 2148394832u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // After this call, the code reads four 8-byte vectors starting at the address passed in
        // A0: SP+120, SP+128, SP+136 and SP+144.
        Sfx_ThickenXZ__FP7SVECTORP8coorddefN21(c, m);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var _t04c = c.A0;
        c.A0 = c.A0 + 260;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 260, c.A0, _t04c); }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.RA = 2148394848u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // TrsProj_SetPsxMatrix is called with A0 = 2148597760 + 260 and A1 = 0. All Gte
        // projections on this path come after it.
        TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef(c, m);
        // Space check: drawing continues only if the word at S3+4 is below the word at S3+8,
        // compared unsigned. S3+4 is the address where the primitive is written, and it is
        // advanced by 40 after linking. When the check fails, the method returns with nothing
        // written to the primitive.
        c.V0 = b.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 4, c.V0); }
        c.V1 = b.ReadU32(c.S3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 8, c.V1); }
        var _t04d = c.V0;
        var _t04e = c.V1;
        c.V0 = (_t04d < _t04e) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, _t04d, _t04e); }
        if (c.V0 != 0) goto L_0x7F0A568C;
        var _t04f = c.SP;
        c.V0 = c.SP + 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 128, c.V0, _t04f); }
        goto L_0x7F0A5E18;
// Loads the vector at SP+128 into Gte data registers 0 and 1 and runs a single-vertex RTPS. Its
// screen XY lands in Gte register 14 and its depth enters the Z FIFO. Running it before the
// three-vertex RTPT leaves four depths for AVSZ4, and register 14 must be stored before RTPT
// overwrites it.
L_0x7F0A568C:
        var _t050 = c.SP;
        c.V0 = c.SP + 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 128, c.V0, _t050); }
        var _t051 = b.ReadU32(c.V0 + 0);
        Gte.Write(0, _t051);
        PgxpCpu.Lwc2(0, c.V0 + 0, _t051);
        var _t052 = b.ReadU32(c.V0 + 4);
        Gte.Write(1, _t052);
        PgxpCpu.Lwc2(1, c.V0 + 4, _t052);
        Gte.Rtps(12, false);
        var _t053 = c.SP;
        c.V0 = c.SP + 176;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 176, c.V0, _t053); }
        // S0 now points at the primitive being filled, read from S3+4. Because S3 holds 528482304,
        // the address 528482304 + 4 is the same S3+4.
        c.S0 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        c.S0 = b.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 + 4, c.S0); }
        var _t054 = Gte.Read(25);
        b.WriteU32(c.V0 + 0, _t054);
        PgxpCpu.Swc2(25, c.V0 + 0, _t054);
        var _t055 = Gte.Read(26);
        b.WriteU32(c.V0 + 4, _t055);
        PgxpCpu.Swc2(26, c.V0 + 4, _t055);
        var _t056 = Gte.Read(27);
        b.WriteU32(c.V0 + 8, _t056);
        PgxpCpu.Swc2(27, c.V0 + 8, _t056);
        // Gte registers 25 to 27 are stored to SP+176 to SP+184. The third value, at SP+184, is
        // tested signed against 32, and anything below 32 ends the build before the primitive is
        // written.
        c.V0 = b.ReadU32(c.SP + 184);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 184, c.V0); }
        var _t057 = c.V0;
        c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, _t057); }
        if (c.V0 == 0) goto L_0x7F0A5720;
        var _t058 = c.S0;
        c.V0 = c.S0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 16, c.V0, _t058); }
        goto L_0x7F0A5E18;
// Stores the single vertex's screen XY from Gte register 14 into primitive +16. This is the first
// field written into the primitive.
L_0x7F0A5720:
        var _t059 = c.S0;
        c.V0 = c.S0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 16, c.V0, _t059); }
        var _t05a = Gte.Read(14);
        b.WriteU32(c.V0 + 0, _t05a);
        PgxpCpu.Swc2(14, c.V0 + 0, _t05a);
        var _t05b = c.SP;
        c.V1 = c.SP + 136;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 136, c.V1, _t05b); }
        var _t05c = c.SP;
        c.V0 = c.SP + 144;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 144, c.V0, _t05c); }
        // Loads the vectors at SP+120, SP+136 and SP+144 into Gte registers 0 to 5 and runs RTPT.
        // This gives three screen XY values in registers 12, 13 and 14 and pushes three more
        // depths into the Z FIFO.
        var _t05d = b.ReadU32(c.S1 + 0);
        Gte.Write(0, _t05d);
        PgxpCpu.Lwc2(0, c.S1 + 0, _t05d);
        var _t05e = b.ReadU32(c.S1 + 4);
        Gte.Write(1, _t05e);
        PgxpCpu.Lwc2(1, c.S1 + 4, _t05e);
        var _t05f = b.ReadU32(c.V1 + 0);
        Gte.Write(2, _t05f);
        PgxpCpu.Lwc2(2, c.V1 + 0, _t05f);
        var _t060 = b.ReadU32(c.V1 + 4);
        Gte.Write(3, _t060);
        PgxpCpu.Lwc2(3, c.V1 + 4, _t060);
        var _t061 = b.ReadU32(c.V0 + 0);
        Gte.Write(4, _t061);
        PgxpCpu.Lwc2(4, c.V0 + 0, _t061);
        var _t062 = b.ReadU32(c.V0 + 4);
        Gte.Write(5, _t062);
        PgxpCpu.Lwc2(5, c.V0 + 4, _t062);
        Gte.Rtpt(12, false);
        var _t063 = c.S0;
        c.A0 = c.S0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 8, c.A0, _t063); }
        // Writes the word copied earlier to SP+108 into primitive +4.
        c.V0 = b.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 108, c.V0); }
        var _t064 = c.S0;
        c.V1 = c.S0 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, 32, c.V1, _t064); }
        b.WriteU32(c.S0 + 4, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
        var _t065 = c.S0;
        c.V0 = c.S0 + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 24, c.V0, _t065); }
        // Stores the projected XY of SP+120 at +8, of SP+136 at +32 and of SP+144 at +24. The four
        // corners at +8, +16, +24 and +32 therefore come from SP+120, SP+128, SP+144 and SP+136 in
        // that order.
        var _t066 = Gte.Read(12);
        b.WriteU32(c.A0 + 0, _t066);
        PgxpCpu.Swc2(12, c.A0 + 0, _t066);
        var _t067 = Gte.Read(13);
        b.WriteU32(c.V1 + 0, _t067);
        PgxpCpu.Swc2(13, c.V1 + 0, _t067);
        var _t068 = Gte.Read(14);
        b.WriteU32(c.V0 + 0, _t068);
        PgxpCpu.Swc2(14, c.V0 + 0, _t068);
        // AVSZ4 combines the four depths in the Z FIFO into Gte register 7. That value is stored
        // at S3+20 as the raw depth.
        Gte.Avsz4();
        var _t069 = c.S3;
        c.V0 = c.S3 + 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 20, c.V0, _t069); }
        var _t06a = Gte.Read(7);
        b.WriteU32(c.V0 + 0, _t06a);
        PgxpCpu.Swc2(7, c.V0 + 0, _t06a);
        // The raw depth is halved with an arithmetic shift and then increased by 50, so a raw 300
        // gives 200. The adjusted value is written back to S3+20 on both branches, so S3+20 holds
        // it even when the primitive is rejected.
        c.V0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
        var _t06b = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, _t06b); }
        var _t06c = c.V0;
        c.V1 = c.V0 + 50;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 50, c.V1, _t06c); }
        if (((int)c.V1 < 0) == false) goto L_0x7F0A5900;
        b.WriteU32(c.S3 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 20, c.V1); }
        goto L_0x7F0A5E18;
// The adjusted depth is drawn only when it lies from 0 up to the global word at 2148794368 - 5480
// minus 3. Negative values have already returned above, and values above that limit return here.
// With a limit of 200, depths from 0 to 197 are drawn and 198 is not.
L_0x7F0A5900:
        b.WriteU32(c.S3 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 20, c.V1); }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 - 5480);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5480, c.V0); }
        var _t06d = c.V0;
        c.V0 = c.V0 - 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-3)), c.V0, _t06d); }
        var _t06e = c.V0;
        var _t06f = c.V1;
        c.V0 = ((int)_t06e < (int)_t06f) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _t06e, _t06f); }
        if (c.V0 == 0) goto L_0x7F0A5968;
        c.V0 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_0x7F0A5E18;
// Writes 9 into primitive +3, then picks a four-word block through the table at 2148597760 +
// 15884, indexed by 6 minus record byte +3 (offset 16 for a byte of 2). The block's words go to
// +12, +20, +28 and +36, interleaved with the XY words at +8 to +32.
L_0x7F0A5968:
        c.V0 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var _t070 = c.V1;
        c.V1 = c.V1 + 15884;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 15884, c.V1, _t070); }
        b.WriteU8(c.S0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        c.A0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var _t071 = c.V0;
        var _t072 = c.A0;
        c.V0 = _t071 - _t072;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, _t071, _t072); }
        var _t073 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t073); }
        var _t074 = c.V0;
        var _t075 = c.V1;
        c.V0 = _t074 + _t075;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t074, _t075); }
        c.V0 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
        c.V1 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0, c.V1); }
        c.A1 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 4, c.A1); }
        c.A2 = b.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 8, c.A2); }
        c.A3 = b.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 12, c.A3); }
        var _t076 = c.SP;
        c.A0 = c.SP + 192;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 192, c.A0, _t076); }
        b.WriteU32(c.S0 + 12, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 12, c.V1); }
        b.WriteU32(c.S0 + 20, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 20, c.A1); }
        b.WriteU32(c.S0 + 28, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 28, c.A2); }
        b.WriteU32(c.S0 + 36, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S0 + 36, c.A3); }
        // The halfword at block +6 is placed at SP+192, and that address is passed to ChangeTPage
        // with A1 = 1. The halfword read back from SP+192 afterwards is written to primitive +22,
        // replacing the upper half of the block word copied to +20.
        c.V0 = b.ReadU16(c.V0 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 6, c.V0); }
        c.A1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        b.WriteU16(c.SP + 192, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 192, c.V0); }
        c.RA = 2148395180u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ChangeTPage__FPUsi(c, m);
        // A1 = 16711680 | 65535 keeps the low 24 bits of a word, and A3 = 4278190080 keeps the top
        // 8 bits. Both masks are used for the list link that follows.
        c.A1 = 16711680u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        var _t077 = c.A1;
        c.A1 = c.A1 | 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 65535, c.A1, _t077); }
        c.V0 = b.ReadU16(c.SP + 192);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 192, c.V0); }
        c.A2 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 0, c.A2); }
        c.A3 = 4278190080u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        b.WriteU16(c.S0 + 22, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 22, c.V0); }
        // Links the primitive into the word array whose base is read from S3+0, using the index at
        // S3+20, so the slot address is base + depth * 4. The primitive's first word keeps its own
        // top byte and takes the low 24 bits of the slot's current word. With depth 10 the slot is
        // base + 40.
        c.V0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
        c.S0 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        c.S0 = b.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 + 4, c.S0); }
        var _t078 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t078); }
        var _t079 = c.V0;
        var _t07a = c.A2;
        c.V0 = _t079 + _t07a;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t079, _t07a); }
        c.V1 = b.ReadU32(c.S0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0, c.V1); }
        c.V0 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
        var _t07b = c.V1;
        var _t07c = c.A3;
        c.V1 = _t07b & _t07c;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 7, c.V1, _t07b, _t07c); }
        var _t07d = c.V0;
        var _t07e = c.A1;
        c.V0 = _t07d & _t07e;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, _t07d, _t07e); }
        var _t07f = c.V1;
        var _t080 = c.V0;
        c.V1 = _t07f | _t080;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _t07f, _t080); }
        b.WriteU32(c.S0 + 0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0, c.V1); }
        // The slot is rewritten at L_0x7F0A595C with its own top byte and the low 24 bits of the
        // primitive's address. The slot then leads to this primitive, and the primitive leads to
        // whatever the slot held before. S3+4 is advanced by 40 bytes, the span of fields +0 to
        // +39.
        c.A0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 20, c.A0); }
        var _t081 = c.S0;
        c.V1 = c.S0 + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, 40, c.V1, _t081); }
        var _t082 = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, _t082); }
        var _t083 = c.A0;
        var _t084 = c.A2;
        c.A0 = _t083 + _t084;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, _t083, _t084); }
        c.V0 = b.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0, c.V0); }
        c.At = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        b.WriteU32(c.At + 4, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 4, c.V1); }
        var _t085 = c.S0;
        var _t086 = c.A1;
        c.A1 = _t085 & _t086;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 16, 5, c.A1, _t085, _t086); }
        goto L_0x7F0A595C;
// Entry 2148395288 builds a rotated square around the record's halfword point at +48 to +52. Its
// size is 136 minus byte +3, for example 128 for a byte of 8. The record word at +8 is passed to
// func_800F2618 and to intsin, and each result goes through fixedmult with the size. The first
// product is kept in S1 because the later calls reuse A0, A1 and V0.
L_0x7F8A5220:
        c.S0 = 136u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        c.V0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        var _t087 = c.S0;
        var _t088 = c.V0;
        c.S0 = _t087 - _t088;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, _t087, _t088); }
        c.RA = 2148395308u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800F2618(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148395320u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        c.RA = 2148395332u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        intsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148395344u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        // The vertices at SP+40, +48, +56 and +64 are (x - s, y + p), (x + p, y + s), (x + s, y -
        // p) and (x - p, y - s). Here s is the intsin product, p is the other product, and z is
        // copied unchanged. With x = 100, y = 50, p = 20 and s = 0, the corners are (100, 70),
        // (120, 50), (100, 30) and (80, 50). The last vertex's y and z are stored at the tail
        // label.
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t089 = c.SP;
        c.S0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 24, c.S0, _t089); }
        var _t08a = c.V1;
        var _t08b = c.V0;
        c.V1 = _t08a - _t08b;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t08a, _t08b); }
        b.WriteU16(c.S0 + 16, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 16, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t08c = c.V1;
        var _t08d = c.S1;
        c.V1 = _t08c + _t08d;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t08c, _t08d); }
        b.WriteU16(c.S0 + 18, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 18, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 20, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 20, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t08e = c.V1;
        var _t08f = c.S1;
        c.V1 = _t08e + _t08f;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t08e, _t08f); }
        b.WriteU16(c.S0 + 24, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 24, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t090 = c.V1;
        var _t091 = c.V0;
        c.V1 = _t090 + _t091;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t090, _t091); }
        b.WriteU16(c.S0 + 26, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 26, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 28, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 28, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t092 = c.V1;
        var _t093 = c.V0;
        c.V1 = _t092 + _t093;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t092, _t093); }
        b.WriteU16(c.S0 + 32, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 32, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t094 = c.V1;
        var _t095 = c.S1;
        c.V1 = _t094 - _t095;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t094, _t095); }
        b.WriteU16(c.S0 + 34, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 34, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 36, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 36, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t096 = c.V1;
        var _t097 = c.S1;
        c.V1 = _t096 - _t097;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t096, _t097); }
        b.WriteU16(c.S0 + 40, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 40, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        // A3 for Sfx_BuildFastDisolveFacet is read here, from the global at 2148794368 - 6952.
        // Each rotated-square entry loads its A3 from a global word at this point, and entries
        // 2148395776 and 2148396040 share the same one.
        c.A3 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        c.A3 = b.ReadU32(c.A3 - 6952);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 - 6952, c.A3); }
        var _t098 = c.V1;
        var _t099 = c.V0;
        c.V1 = _t098 - _t099;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t098, _t099); }
        goto L_0x7F0A5A94;
// Entry 2148395512 builds the same rotated square, with size (8 - byte +3) * 4 + 25, so a byte of
// 3 gives 45 and a byte of 8 gives 25. A3 comes from 2148794368 - 6936, and the L_0x7F0A5A40 tail
// reads its pointer table at 2148794368 - 6948.
L_0x7F8A5208:
        c.S0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        c.V0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        var _t09a = c.S0;
        var _t09b = c.V0;
        c.S0 = _t09a - _t09b;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, _t09a, _t09b); }
        var _t141 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, _t141); }
        var _t142 = c.S0;
        c.S0 = c.S0 + 25;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 25, c.S0, _t142); }
        c.RA = 2148395540u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800F2618(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148395552u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        c.RA = 2148395564u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        intsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148395576u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t09c = c.SP;
        c.S0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 24, c.S0, _t09c); }
        var _t09d = c.V1;
        var _t09e = c.V0;
        c.V1 = _t09d - _t09e;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t09d, _t09e); }
        b.WriteU16(c.S0 + 16, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 16, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t09f = c.V1;
        var _t0a0 = c.S1;
        c.V1 = _t09f + _t0a0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t09f, _t0a0); }
        b.WriteU16(c.S0 + 18, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 18, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 20, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 20, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0a1 = c.V1;
        var _t0a2 = c.S1;
        c.V1 = _t0a1 + _t0a2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t0a1, _t0a2); }
        b.WriteU16(c.S0 + 24, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 24, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0a3 = c.V1;
        var _t0a4 = c.V0;
        c.V1 = _t0a3 + _t0a4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t0a3, _t0a4); }
        b.WriteU16(c.S0 + 26, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 26, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 28, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 28, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0a5 = c.V1;
        var _t0a6 = c.V0;
        c.V1 = _t0a5 + _t0a6;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t0a5, _t0a6); }
        b.WriteU16(c.S0 + 32, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 32, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0a7 = c.V1;
        var _t0a8 = c.S1;
        c.V1 = _t0a7 - _t0a8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t0a7, _t0a8); }
        b.WriteU16(c.S0 + 34, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 34, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 36, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 36, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0a9 = c.V1;
        var _t0aa = c.S1;
        c.V1 = _t0a9 - _t0aa;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t0a9, _t0aa); }
        b.WriteU16(c.S0 + 40, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 40, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        c.A3 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        c.A3 = b.ReadU32(c.A3 - 6936);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 - 6936, c.A3); }
        var _t0ab = c.V1;
        var _t0ac = c.V0;
        c.V1 = _t0ab - _t0ac;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t0ab, _t0ac); }
        goto L_0x7F0A5A40;
// Entry 2148395776 uses the same size formula as entry 2148395512, but takes A3 from 2148794368 -
// 6932. It shares the L_0x7F0A5A40 tail and that tail's table at 2148794368 - 6948.
L_0x7F8A51F4:
        c.S0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        c.V0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        var _t0ad = c.S0;
        var _t0ae = c.V0;
        c.S0 = _t0ad - _t0ae;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, _t0ad, _t0ae); }
        var _t0af = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, _t0af); }
        var _t0b0 = c.S0;
        c.S0 = c.S0 + 25;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 25, c.S0, _t0b0); }
        c.RA = 2148395804u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800F2618(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148395816u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        c.RA = 2148395828u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        intsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148395840u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0b1 = c.SP;
        c.S0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 24, c.S0, _t0b1); }
        var _t0b2 = c.V1;
        var _t0b3 = c.V0;
        c.V1 = _t0b2 - _t0b3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t0b2, _t0b3); }
        b.WriteU16(c.S0 + 16, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 16, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0b4 = c.V1;
        var _t0b5 = c.S1;
        c.V1 = _t0b4 + _t0b5;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t0b4, _t0b5); }
        b.WriteU16(c.S0 + 18, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 18, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 20, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 20, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0b6 = c.V1;
        var _t0b7 = c.S1;
        c.V1 = _t0b6 + _t0b7;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t0b6, _t0b7); }
        b.WriteU16(c.S0 + 24, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 24, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0b8 = c.V1;
        var _t0b9 = c.V0;
        c.V1 = _t0b8 + _t0b9;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t0b8, _t0b9); }
        b.WriteU16(c.S0 + 26, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 26, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 28, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 28, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0ba = c.V1;
        var _t0bb = c.V0;
        c.V1 = _t0ba + _t0bb;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t0ba, _t0bb); }
        b.WriteU16(c.S0 + 32, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 32, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0bc = c.V1;
        var _t0bd = c.S1;
        c.V1 = _t0bc - _t0bd;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t0bc, _t0bd); }
        b.WriteU16(c.S0 + 34, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 34, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 36, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 36, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0be = c.V1;
        var _t0bf = c.S1;
        c.V1 = _t0be - _t0bf;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t0be, _t0bf); }
        b.WriteU16(c.S0 + 40, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 40, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        c.A3 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        c.A3 = b.ReadU32(c.A3 - 6932);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 - 6932, c.A3); }
        var _t0c0 = c.V1;
        var _t0c1 = c.V0;
        c.V1 = _t0c0 - _t0c1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t0c0, _t0c1); }
// Tail for entries 2148395512 and 2148395776. It finishes the fourth vertex with its y and z, then
// prepares A2 from the word table at 2148794368 - 6948 at the offset given by record word +56
// times 4 (index 1 reads offset 4).
L_0x7F0A5A40:
        b.WriteU16(c.S0 + 42, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 42, c.V1); }
        c.V0 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 52, c.V0); }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        b.WriteU16(c.S0 + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 44, c.V0); }
        c.V0 = b.ReadU32(c.A0 + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 56, c.V0); }
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var _t0c2 = c.V1;
        c.V1 = c.V1 - 6948;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-6948)), c.V1, _t0c2); }
        var _t0c3 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t0c3); }
        goto L_0x7F0A5A80;
// Entry 2148396040 uses size (8 - byte +3) * 4 + 12, so a byte of 3 gives 32. A3 comes from
// 2148794368 - 6932. It falls straight into the L_0x7F0A5A94 tail, so its A2 comes from the table
// at 2148794368 - 6964.
L_0x7F8A5200:
        c.S0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        c.V0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        var _t0c4 = c.S0;
        var _t0c5 = c.V0;
        c.S0 = _t0c4 - _t0c5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, _t0c4, _t0c5); }
        var _t0c6 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, _t0c6); }
        var _t0c7 = c.S0;
        c.S0 = c.S0 + 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 12, c.S0, _t0c7); }
        c.RA = 2148396068u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800F2618(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148396080u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        c.RA = 2148396092u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        intsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148396104u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0c8 = c.SP;
        c.S0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 24, c.S0, _t0c8); }
        var _t0c9 = c.V1;
        var _t0ca = c.V0;
        c.V1 = _t0c9 - _t0ca;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t0c9, _t0ca); }
        b.WriteU16(c.S0 + 16, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 16, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0cb = c.V1;
        var _t0cc = c.S1;
        c.V1 = _t0cb + _t0cc;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t0cb, _t0cc); }
        b.WriteU16(c.S0 + 18, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 18, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 20, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 20, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0cd = c.V1;
        var _t0ce = c.S1;
        c.V1 = _t0cd + _t0ce;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, _t0cd, _t0ce); }
        b.WriteU16(c.S0 + 24, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 24, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0cf = c.V1;
        var _t0d0 = c.V0;
        c.V1 = _t0cf + _t0d0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t0cf, _t0d0); }
        b.WriteU16(c.S0 + 26, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 26, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 28, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 28, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0d1 = c.V1;
        var _t0d2 = c.V0;
        c.V1 = _t0d1 + _t0d2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t0d1, _t0d2); }
        b.WriteU16(c.S0 + 32, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 32, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t0d3 = c.V1;
        var _t0d4 = c.S1;
        c.V1 = _t0d3 - _t0d4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t0d3, _t0d4); }
        b.WriteU16(c.S0 + 34, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 34, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.S0 + 36, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 36, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t0d5 = c.V1;
        var _t0d6 = c.S1;
        c.V1 = _t0d5 - _t0d6;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, _t0d5, _t0d6); }
        b.WriteU16(c.S0 + 40, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 40, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        c.A3 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        c.A3 = b.ReadU32(c.A3 - 6932);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 - 6932, c.A3); }
        var _t0d7 = c.V1;
        var _t0d8 = c.V0;
        c.V1 = _t0d7 - _t0d8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t0d7, _t0d8); }
// Tail for entries 2148395288 and 2148396040. It matches L_0x7F0A5A40, but the A2 table starts at
// 2148794368 - 6964.
L_0x7F0A5A94:
        b.WriteU16(c.S0 + 42, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 42, c.V1); }
        c.V0 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 52, c.V0); }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        b.WriteU16(c.S0 + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 44, c.V0); }
        c.V0 = b.ReadU32(c.A0 + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 56, c.V0); }
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var _t0d9 = c.V1;
        c.V1 = c.V1 - 6964;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-6964)), c.V1, _t0d9); }
        var _t0da = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t0da); }
// Calls Sfx_BuildFastDisolveFacet with A0 = record, A1 = SP+24, A2 = the selected table word and
// A3 as chosen by the entry. It then draws with Sfx_AdditivePrim using A0 = SP+24, A1 = SP+40, A2
// = 0 and A3 = 15. A0 is taken from S0, which was set to SP+24 before the vertices were written.
L_0x7F0A5A80:
        var _t0db = c.V0;
        var _t0dc = c.V1;
        c.V0 = _t0db + _t0dc;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t0db, _t0dc); }
        c.A2 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 0, c.A2); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148396316u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sfx_BuildFastDisolveFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMapT2(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
// Shared tail for the Sfx_AdditivePrim calls. Entering here sets A2 = 0. L_0x7F0A596C lets a block
// enter with A2 already chosen, and L_0x7F0A5974 with both A2 and A3 chosen.
L_0x7F0A5964:
        var _t0dd = c.SP;
        c.A1 = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 40, c.A1, _t0dd); }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
L_0x7F0A596C:
        c.A3 = 15u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
// Both Sfx_AdditivePrim call sites store the S3 base at SP+16 right before the call. Every drawing
// path through either call then returns through the full epilogue.
L_0x7F0A5974:
        b.WriteU32(c.SP + 16, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
        c.RA = 2148396340u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sfx_AdditivePrim__FP12Draw_tPixMapP7SVECTORiiP10Sfx_tCache(c, m);
        goto L_0x7F0A5E18;
// Entry 2148396348 repeats the steps of entry 2148394624 at lower frame offsets. The constant
// 774897664 | 6168 goes through SP+80 to SP+100, the vectors sit at SP+144 and SP+156, the four
// vectors after the call start at SP+112, and ChangeTPage gets A1 = 2 and the halfword at SP+194.
L_0x7F8A51CC:
        c.V0 = 774897664u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint _t0de = c.V0;
        c.V0 = c.V0 | 6168;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 6168, c.V0, _t0de); }
        b.WriteU32(c.SP + 80, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 80, c.V0); }
        c.T2 = b.ReadWordLeft(c.T2, c.SP + 83);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = b.ReadWordRight(c.T2, c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        b.WriteWordLeft(c.SP + 103, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 103, c.T2); }
        b.WriteWordRight(c.SP + 100, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 100, c.T2); }
        c.T2 = b.ReadU32(c.S2 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S2 + 24, c.T2); }
        c.T3 = b.ReadU32(c.S2 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.S2 + 28, c.T3); }
        c.T4 = b.ReadU32(c.S2 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S2 + 32, c.T4); }
        b.WriteU32(c.SP + 144, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 144, c.T2); }
        b.WriteU32(c.SP + 148, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 148, c.T3); }
        b.WriteU32(c.SP + 152, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 152, c.T4); }
        var _t0df = c.SP;
        c.A0 = c.SP + 144;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 144, c.A0, _t0df); }
        c.RA = 2148396412u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Math_NormalizeVector__FP8coorddef(c, m);
        c.T2 = b.ReadU32(c.S2 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S2 + 12, c.T2); }
        c.T3 = b.ReadU32(c.S2 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.S2 + 16, c.T3); }
        c.T4 = b.ReadU32(c.S2 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.S2 + 20, c.T4); }
        b.WriteU32(c.SP + 156, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 156, c.T2); }
        b.WriteU32(c.SP + 160, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 160, c.T3); }
        b.WriteU32(c.SP + 164, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 164, c.T4); }
        c.V1 = (uint)(short)(b.ReadU16(c.S2 + 58));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 58, c.V1); }
        c.V0 = b.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 144, c.V0); }
        var _t0e0 = c.V0;
        var _t0e1 = c.V1;
        var _t0e2 = (long)(int)_t0e0 * (long)(int)_t0e1;
        c.LO = (uint)_t0e2;
        c.HI = (uint)(_t0e2 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, _t0e0, _t0e1, true); }
        c.T6 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(14, c.T6, c.LO); }
        c.V0 = b.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 148, c.V0); }
        var _t0e3 = c.V0;
        var _t0e4 = c.V1;
        var _t0e5 = (long)(int)_t0e3 * (long)(int)_t0e4;
        c.LO = (uint)_t0e5;
        c.HI = (uint)(_t0e5 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, _t0e3, _t0e4, true); }
        var _t0e6 = c.SP;
        c.S1 = c.SP + 112;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, 112, c.S1, _t0e6); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
        c.V0 = b.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 152, c.V0); }
        var _t0e7 = c.SP;
        c.A1 = c.SP + 144;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 144, c.A1, _t0e7); }
        var _t0e8 = c.V0;
        var _t0e9 = c.V1;
        var _t0ea = (long)(int)_t0e8 * (long)(int)_t0e9;
        c.LO = (uint)_t0ea;
        c.HI = (uint)(_t0ea >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, _t0e8, _t0e9, true); }
        var _t0eb = c.SP;
        c.A2 = c.SP + 156;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 156, c.A2, _t0eb); }
        var _t0ec = c.S0;
        c.A3 = c.S0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, 8, c.A3, _t0ec); }
        c.V0 = b.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 156, c.V0); }
        var _t0ed = c.T6;
        c.V1 = (uint)((int)_t0ed >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 14, 4, c.V1, _t0ed); }
        var _t0ee = c.V0;
        var _t0ef = c.V1;
        c.V0 = _t0ee - _t0ef;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _t0ee, _t0ef); }
        b.WriteU32(c.SP + 144, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 144, c.V0); }
        c.V0 = b.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 160, c.V0); }
        var _t0f0 = c.T1;
        c.V1 = (uint)((int)_t0f0 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 9, 4, c.V1, _t0f0); }
        var _t0f1 = c.V0;
        var _t0f2 = c.V1;
        c.V0 = _t0f1 - _t0f2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _t0f1, _t0f2); }
        b.WriteU32(c.SP + 148, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 148, c.V0); }
        c.V0 = b.ReadU32(c.SP + 164);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 164, c.V0); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
        var _t0f3 = c.T0;
        c.V1 = (uint)((int)_t0f3 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 4, c.V1, _t0f3); }
        var _t0f4 = c.V0;
        var _t0f5 = c.V1;
        c.V0 = _t0f4 - _t0f5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _t0f4, _t0f5); }
        b.WriteU32(c.SP + 152, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 152, c.V0); }
        c.RA = 2148396556u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Sfx_ThickenXZ gets A0 = SP+112, A1 = SP+144 (the scaled offset point), A2 = SP+156 (the
        // copied record words) and A3 = first argument + 8.
        Sfx_ThickenXZ__FP7SVECTORP8coorddefN21(c, m);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var _t0f6 = c.A0;
        c.A0 = c.A0 + 260;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 260, c.A0, _t0f6); }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.RA = 2148396572u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef(c, m);
        c.V0 = b.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 4, c.V0); }
        c.V1 = b.ReadU32(c.S3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 8, c.V1); }
        var _t0f7 = c.V0;
        var _t0f8 = c.V1;
        c.V0 = (_t0f7 < _t0f8) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, _t0f7, _t0f8); }
        // The same unsigned space check of S3+4 against S3+8 as on entry 2148394624. Failing it
        // returns before any Gte work.
        if (c.V0 != 0) goto L_0x7F0A6290;
        var _t0f9 = c.SP;
        c.V0 = c.SP + 120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 120, c.V0, _t0f9); }
        goto L_0x7F0A5E18;
// A single RTPS on SP+120 runs first, so the Z FIFO holds four depths after the RTPT on SP+112,
// SP+128 and SP+136.
L_0x7F0A6290:
        var _t0fa = c.SP;
        c.V0 = c.SP + 120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 120, c.V0, _t0fa); }
        var _t0fb = b.ReadU32(c.V0 + 0);
        Gte.Write(0, _t0fb);
        PgxpCpu.Lwc2(0, c.V0 + 0, _t0fb);
        var _t0fc = b.ReadU32(c.V0 + 4);
        Gte.Write(1, _t0fc);
        PgxpCpu.Lwc2(1, c.V0 + 4, _t0fc);
        Gte.Rtps(12, false);
        var _t0fd = c.SP;
        c.V0 = c.SP + 168;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 168, c.V0, _t0fd); }
        c.S0 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        c.S0 = b.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 + 4, c.S0); }
        var _t0fe = Gte.Read(25);
        b.WriteU32(c.V0 + 0, _t0fe);
        PgxpCpu.Swc2(25, c.V0 + 0, _t0fe);
        var _t0ff = Gte.Read(26);
        b.WriteU32(c.V0 + 4, _t0ff);
        PgxpCpu.Swc2(26, c.V0 + 4, _t0ff);
        var _t100 = Gte.Read(27);
        b.WriteU32(c.V0 + 8, _t100);
        PgxpCpu.Swc2(27, c.V0 + 8, _t100);
        // The third Gte value, stored at SP+176, must be at least 32 (signed) for the primitive at
        // S3+4 to be written.
        c.V0 = b.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 176, c.V0); }
        var _t101 = c.V0;
        c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, _t101); }
        if (c.V0 == 0) goto L_0x7F0A6318;
        var _t102 = c.S0;
        c.V0 = c.S0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 16, c.V0, _t102); }
        goto L_0x7F0A5E18;
L_0x7F0A6318:
        var _t103 = c.S0;
        c.V0 = c.S0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 16, c.V0, _t103); }
        var _t104 = Gte.Read(14);
        b.WriteU32(c.V0 + 0, _t104);
        PgxpCpu.Swc2(14, c.V0 + 0, _t104);
        var _t105 = c.SP;
        c.V1 = c.SP + 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 128, c.V1, _t105); }
        var _t106 = c.SP;
        c.V0 = c.SP + 136;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 136, c.V0, _t106); }
        var _t107 = b.ReadU32(c.S1 + 0);
        Gte.Write(0, _t107);
        PgxpCpu.Lwc2(0, c.S1 + 0, _t107);
        var _t108 = b.ReadU32(c.S1 + 4);
        Gte.Write(1, _t108);
        PgxpCpu.Lwc2(1, c.S1 + 4, _t108);
        var _t109 = b.ReadU32(c.V1 + 0);
        Gte.Write(2, _t109);
        PgxpCpu.Lwc2(2, c.V1 + 0, _t109);
        var _t10a = b.ReadU32(c.V1 + 4);
        Gte.Write(3, _t10a);
        PgxpCpu.Lwc2(3, c.V1 + 4, _t10a);
        var _t10b = b.ReadU32(c.V0 + 0);
        Gte.Write(4, _t10b);
        PgxpCpu.Lwc2(4, c.V0 + 0, _t10b);
        var _t10c = b.ReadU32(c.V0 + 4);
        Gte.Write(5, _t10c);
        PgxpCpu.Lwc2(5, c.V0 + 4, _t10c);
        Gte.Rtpt(12, false);
        var _t10d = c.S0;
        c.A0 = c.S0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 8, c.A0, _t10d); }
        // Primitive +4 takes the word copied to SP+100. The corners go to +8 (from SP+112), +16
        // (SP+120), +24 (SP+136) and +32 (SP+128).
        c.V0 = b.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 100, c.V0); }
        var _t10e = c.S0;
        c.V1 = c.S0 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, 32, c.V1, _t10e); }
        b.WriteU32(c.S0 + 4, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
        var _t10f = c.S0;
        c.V0 = c.S0 + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 24, c.V0, _t10f); }
        var _t110 = Gte.Read(12);
        b.WriteU32(c.A0 + 0, _t110);
        PgxpCpu.Swc2(12, c.A0 + 0, _t110);
        var _t111 = Gte.Read(13);
        b.WriteU32(c.V1 + 0, _t111);
        PgxpCpu.Swc2(13, c.V1 + 0, _t111);
        var _t112 = Gte.Read(14);
        b.WriteU32(c.V0 + 0, _t112);
        PgxpCpu.Swc2(14, c.V0 + 0, _t112);
        Gte.Avsz4();
        var _t113 = c.S3;
        c.V0 = c.S3 + 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 20, c.V0, _t113); }
        var _t114 = Gte.Read(7);
        b.WriteU32(c.V0 + 0, _t114);
        PgxpCpu.Swc2(7, c.V0 + 0, _t114);
        c.V0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
        var _t115 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, _t115); }
        var _t116 = c.V0;
        c.V1 = c.V0 + 50;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 50, c.V1, _t116); }
        // The same depth rule as entry 2148394624: raw depth / 2 + 50, drawn only from 0 up to the
        // global limit minus 3. S3+20 keeps the adjusted value either way.
        if (((int)c.V1 < 0) == false) goto L_0x7F0A6534;
        b.WriteU32(c.S3 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 20, c.V1); }
        goto L_0x7F0A5E18;
L_0x7F0A6534:
        b.WriteU32(c.S3 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 20, c.V1); }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 - 5480);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5480, c.V0); }
        var _t117 = c.V0;
        c.V0 = c.V0 - 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-3)), c.V0, _t117); }
        var _t118 = c.V0;
        var _t119 = c.V1;
        c.V0 = ((int)_t118 < (int)_t119) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _t118, _t119); }
        if (c.V0 == 0) goto L_0x7F0A6598;
        c.V0 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_0x7F0A5E18;
// Writes 9 into primitive +3 and copies the four-word block chosen by 6 minus record byte +3 from
// the table at 2148597760 + 15884 into +12, +20, +28 and +36.
L_0x7F0A6598:
        c.V0 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var _t11a = c.V1;
        c.V1 = c.V1 + 15884;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 15884, c.V1, _t11a); }
        b.WriteU8(c.S0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        c.A0 = b.ReadU8(c.S2 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var _t11b = c.V0;
        var _t11c = c.A0;
        c.V0 = _t11b - _t11c;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, _t11b, _t11c); }
        var _t11d = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t11d); }
        var _t11e = c.V0;
        var _t11f = c.V1;
        c.V0 = _t11e + _t11f;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t11e, _t11f); }
        c.V0 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
        c.V1 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0, c.V1); }
        c.A1 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 4, c.A1); }
        c.A2 = b.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 8, c.A2); }
        c.A3 = b.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 12, c.A3); }
        var _t120 = c.SP;
        c.A0 = c.SP + 194;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 194, c.A0, _t120); }
        b.WriteU32(c.S0 + 12, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 12, c.V1); }
        b.WriteU32(c.S0 + 20, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 20, c.A1); }
        b.WriteU32(c.S0 + 28, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 28, c.A2); }
        b.WriteU32(c.S0 + 36, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S0 + 36, c.A3); }
        c.V0 = b.ReadU16(c.V0 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 6, c.V0); }
        // This path passes A1 = 2 to ChangeTPage, together with the address SP+194, and writes the
        // halfword read back from SP+194 to primitive +22.
        c.A1 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        b.WriteU16(c.SP + 194, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 194, c.V0); }
        c.RA = 2148396904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ChangeTPage__FPUsi(c, m);
        c.A1 = 16711680u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        var _t121 = c.A1;
        c.A1 = c.A1 | 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 65535, c.A1, _t121); }
        c.V0 = b.ReadU16(c.SP + 194);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 194, c.V0); }
        c.A2 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 0, c.A2); }
        c.A3 = 4278190080u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        b.WriteU16(c.S0 + 22, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 22, c.V0); }
        c.V0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
        c.S0 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        c.S0 = b.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 + 4, c.S0); }
        var _t122 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t122); }
        var _t123 = c.V0;
        var _t124 = c.A2;
        c.V0 = _t123 + _t124;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t123, _t124); }
        c.V1 = b.ReadU32(c.S0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0, c.V1); }
        c.V0 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
        var _t125 = c.V1;
        var _t126 = c.A3;
        c.V1 = _t125 & _t126;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 7, c.V1, _t125, _t126); }
        var _t127 = c.V0;
        var _t128 = c.A1;
        c.V0 = _t127 & _t128;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, _t127, _t128); }
        var _t129 = c.V1;
        var _t12a = c.V0;
        c.V1 = _t129 | _t12a;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _t129, _t12a); }
        b.WriteU32(c.S0 + 0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0, c.V1); }
        c.A0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 20, c.A0); }
        var _t12b = c.S0;
        c.V1 = c.S0 + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, 40, c.V1, _t12b); }
        var _t12c = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, _t12c); }
        var _t12d = c.A0;
        var _t12e = c.A2;
        c.A0 = _t12d + _t12e;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, _t12d, _t12e); }
        c.V0 = b.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0, c.V0); }
        c.At = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        b.WriteU32(c.At + 4, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 4, c.V1); }
        var _t12f = c.S0;
        var _t130 = c.A1;
        c.A1 = _t12f & _t130;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 16, 5, c.A1, _t12f, _t130); }
        goto L_0x7F0A595C;
// Entry 2148397012 builds a small rotated square with a fixed size of 6 at SP+40 to SP+64 from the
// record point, and projects it directly into a primitive without Sfx_AdditivePrim. Both fixedmult
// products use 6 as the size, and the first is kept in S0.
L_0x7F8A51E8:
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        c.RA = 2148397024u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800F2618(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 2148397036u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = 2148397048u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        intsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 2148397060u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t143 = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, _t143); }
        var _t144 = c.V1;
        var _t145 = c.V0;
        c.V1 = _t144 - _t145;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t144, _t145); }
        b.WriteU16(c.A0 + 16, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 16, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t146 = c.V1;
        var _t147 = c.S0;
        c.V1 = _t146 + _t147;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 16, c.V1, _t146, _t147); }
        b.WriteU16(c.A0 + 18, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 18, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.A0 + 20, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 20, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t148 = c.V1;
        var _t149 = c.S0;
        c.V1 = _t148 + _t149;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 16, c.V1, _t148, _t149); }
        b.WriteU16(c.A0 + 24, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 24, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t14a = c.V1;
        var _t14b = c.V0;
        c.V1 = _t14a + _t14b;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t14a, _t14b); }
        b.WriteU16(c.A0 + 26, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 26, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.A0 + 28, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 28, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t14c = c.V1;
        var _t14d = c.V0;
        c.V1 = _t14c + _t14d;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _t14c, _t14d); }
        b.WriteU16(c.A0 + 32, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 32, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t14e = c.V1;
        var _t14f = c.S0;
        c.V1 = _t14e - _t14f;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 16, c.V1, _t14e, _t14f); }
        b.WriteU16(c.A0 + 34, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 34, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 52, c.V1); }
        b.WriteU16(c.A0 + 36, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 36, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 48, c.V1); }
        var _t150 = c.V1;
        var _t151 = c.S0;
        c.V1 = _t150 - _t151;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 16, c.V1, _t150, _t151); }
        b.WriteU16(c.A0 + 40, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 40, c.V1); }
        c.V1 = b.ReadU16(c.S2 + 50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 50, c.V1); }
        var _t152 = c.V1;
        var _t153 = c.V0;
        c.V1 = _t152 - _t153;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _t152, _t153); }
        b.WriteU16(c.A0 + 42, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 42, c.V1); }
        c.V0 = b.ReadU16(c.S2 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 52, c.V0); }
        b.WriteU16(c.A0 + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 44, c.V0); }
        // Space check of S3+4 against S3+8, compared unsigned. Failing it returns before any Gte
        // work or primitive write.
        c.V0 = b.ReadU32(c.S3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 4, c.V0); }
        c.V1 = b.ReadU32(c.S3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 8, c.V1); }
        var _t154 = c.V0;
        var _t155 = c.V1;
        c.V0 = (_t154 < _t155) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, _t154, _t155); }
        if (c.V0 != 0) goto L_0x7F0A6650;
        var _t156 = c.SP;
        c.A0 = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 40, c.A0, _t156); }
        goto L_0x7F0A5E18;
// Runs RTPS on the first vertex at SP+40, then RTPT on SP+48, SP+56 and SP+64, which leaves four
// depths for AVSZ4. T1 = 528482304 | 4 is the same address as S3+4, and T0 is the primitive
// address read from it.
L_0x7F0A6650:
        var _t157 = c.SP;
        c.A0 = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 40, c.A0, _t157); }
        var _t158 = b.ReadU32(c.A0 + 0);
        Gte.Write(0, _t158);
        PgxpCpu.Lwc2(0, c.A0 + 0, _t158);
        var _t159 = b.ReadU32(c.A0 + 4);
        Gte.Write(1, _t159);
        PgxpCpu.Lwc2(1, c.A0 + 4, _t159);
        Gte.Rtps(12, false);
        c.T1 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        uint _t15a = c.T1;
        c.T1 = c.T1 | 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 4, c.T1, _t15a); }
        c.T0 = b.ReadU32(c.T1 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T1 + 0, c.T0); }
        var _t15b = c.T0;
        c.V0 = c.T0 + 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, 8, c.V0, _t15b); }
        var _t15c = Gte.Read(14);
        b.WriteU32(c.V0 + 0, _t15c);
        PgxpCpu.Swc2(14, c.V0 + 0, _t15c);
        var _t15d = c.SP;
        c.A0 = c.SP + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, _t15d); }
        var _t15e = c.SP;
        c.V1 = c.SP + 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 56, c.V1, _t15e); }
        var _t15f = c.SP;
        c.V0 = c.SP + 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 64, c.V0, _t15f); }
        var _t160 = b.ReadU32(c.A0 + 0);
        Gte.Write(0, _t160);
        PgxpCpu.Lwc2(0, c.A0 + 0, _t160);
        var _t161 = b.ReadU32(c.A0 + 4);
        Gte.Write(1, _t161);
        PgxpCpu.Lwc2(1, c.A0 + 4, _t161);
        var _t162 = b.ReadU32(c.V1 + 0);
        Gte.Write(2, _t162);
        PgxpCpu.Lwc2(2, c.V1 + 0, _t162);
        var _t163 = b.ReadU32(c.V1 + 4);
        Gte.Write(3, _t163);
        PgxpCpu.Lwc2(3, c.V1 + 4, _t163);
        var _t164 = b.ReadU32(c.V0 + 0);
        Gte.Write(4, _t164);
        PgxpCpu.Lwc2(4, c.V0 + 0, _t164);
        var _t165 = b.ReadU32(c.V0 + 4);
        Gte.Write(5, _t165);
        PgxpCpu.Lwc2(5, c.V0 + 4, _t165);
        Gte.Rtpt(12, false);
        // Primitive +4 is record word +64 with the bits of 738197504 set by OR, so bits already
        // set in the record word stay set. The corners go to +8 (SP+40), +16 (SP+48), +32 (SP+56)
        // and +24 (SP+64).
        c.V1 = 738197504u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V0 = b.ReadU32(c.S2 + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 64, c.V0); }
        var _t166 = c.T0;
        c.A0 = c.T0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 8, 16, c.A0, _t166); }
        var _t167 = c.V0;
        var _t168 = c.V1;
        c.V0 = _t167 | _t168;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, _t167, _t168); }
        var _t169 = c.T0;
        c.V1 = c.T0 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, 32, c.V1, _t169); }
        b.WriteU32(c.T0 + 4, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0 + 4, c.V0); }
        var _t16a = c.T0;
        c.V0 = c.T0 + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, 24, c.V0, _t16a); }
        var _t16b = Gte.Read(12);
        b.WriteU32(c.A0 + 0, _t16b);
        PgxpCpu.Swc2(12, c.A0 + 0, _t16b);
        var _t16c = Gte.Read(13);
        b.WriteU32(c.V1 + 0, _t16c);
        PgxpCpu.Swc2(13, c.V1 + 0, _t16c);
        var _t16d = Gte.Read(14);
        b.WriteU32(c.V0 + 0, _t16d);
        PgxpCpu.Swc2(14, c.V0 + 0, _t16d);
        Gte.Avsz4();
        var _t16e = c.S3;
        c.V0 = c.S3 + 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 20, c.V0, _t16e); }
        var _t16f = Gte.Read(7);
        b.WriteU32(c.V0 + 0, _t16f);
        PgxpCpu.Swc2(7, c.V0 + 0, _t16f);
        c.V0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
        var _t170 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, _t170); }
        var _t171 = c.V0;
        // This path offsets the halved depth by 15 instead of 50, so a raw 100 gives 65. The
        // negative and limit checks that follow work the same way as on the other direct paths.
        c.V1 = c.V0 + 15;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 15, c.V1, _t171); }
        if (((int)c.V1 < 0) == false) goto L_0x7F0A6734;
        b.WriteU32(c.S3 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 20, c.V1); }
        goto L_0x7F0A5E18;
L_0x7F0A6734:
        b.WriteU32(c.S3 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 20, c.V1); }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 - 5480);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5480, c.V0); }
        var _t172 = c.V0;
        c.V0 = c.V0 - 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-3)), c.V0, _t172); }
        var _t173 = c.V0;
        var _t174 = c.V1;
        c.V0 = ((int)_t173 < (int)_t174) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _t173, _t174); }
        if (c.V0 == 0) goto L_0x7F0A6768;
        c.V0 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_0x7F0A5E18;
// Writes 9 into primitive +3 and copies the four words at the address held in the global at
// 2148794368 - 6928 into +12, +20, +28 and +36. No ChangeTPage step follows, so +22 keeps the
// upper half of the word copied to +20.
L_0x7F0A6768:
        c.V0 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.A1 = 16711680u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        b.WriteU8(c.T0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T0 + 3, c.V0); }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 - 6928);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6928, c.V0); }
        var _t175 = c.A1;
        c.A1 = c.A1 | 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 65535, c.A1, _t175); }
        c.V1 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0, c.V1); }
        c.A0 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 4, c.A0); }
        c.A2 = b.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 8, c.A2); }
        c.V0 = b.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12, c.V0); }
        c.A3 = 4278190080u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        b.WriteU32(c.T0 + 12, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0 + 12, c.V1); }
        b.WriteU32(c.T0 + 20, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.T0 + 20, c.A0); }
        b.WriteU32(c.T0 + 28, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.T0 + 28, c.A2); }
        b.WriteU32(c.T0 + 36, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0 + 36, c.V0); }
        // T0 is read again from S3+4 and used as the primitive to link. The slot is base + depth *
        // 4 as on the other paths, the primitive's first word takes the slot's low 24 bits, and
        // S3+4 is advanced by 40 through T1.
        c.T0 = b.ReadU32(c.T1 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T1 + 0, c.T0); }
        c.V0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
        c.A2 = 528482304u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 0, c.A2); }
        var _t176 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t176); }
        var _t177 = c.V0;
        var _t178 = c.A2;
        c.V0 = _t177 + _t178;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t177, _t178); }
        c.V1 = b.ReadU32(c.T0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 0, c.V1); }
        c.V0 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0, c.V0); }
        var _t179 = c.V1;
        var _t17a = c.A3;
        c.V1 = _t179 & _t17a;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 7, c.V1, _t179, _t17a); }
        var _t17b = c.V0;
        var _t17c = c.A1;
        c.V0 = _t17b & _t17c;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, _t17b, _t17c); }
        var _t17d = c.V1;
        var _t17e = c.V0;
        c.V1 = _t17d | _t17e;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _t17d, _t17e); }
        b.WriteU32(c.T0 + 0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T0 + 0, c.V1); }
        c.A0 = b.ReadU32(c.S3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 20, c.A0); }
        var _t17f = c.T0;
        c.V1 = c.T0 + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 8, 40, c.V1, _t17f); }
        var _t180 = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, _t180); }
        var _t181 = c.A0;
        var _t182 = c.A2;
        c.A0 = _t181 + _t182;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, _t181, _t182); }
        c.V0 = b.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0, c.V0); }
        var _t183 = c.T0;
        var _t184 = c.A1;
        c.A1 = _t183 & _t184;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 8, 5, c.A1, _t183, _t184); }
        b.WriteU32(c.T1 + 0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T1 + 0, c.V1); }
// Last step of every linking path: the slot at A0 keeps its own top byte through the A3 mask and
// takes the low 24 bits in A1, which each path set to the primitive address masked with 16777215.
L_0x7F0A595C:
        var _t131 = c.V0;
        var _t132 = c.A3;
        c.V0 = _t131 & _t132;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, _t131, _t132); }
        var _t133 = c.V0;
        var _t134 = c.A1;
        c.V0 = _t133 | _t134;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, _t133, _t134); }
        b.WriteU32(c.A0 + 0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0, c.V0); }
// Normal exit: reloads the caller's RA and S0 to S3 from SP+200 to SP+216 and releases the
// 224-byte frame. Every drawing path, every rejection and an out-of-range type byte leave through
// here.
L_0x7F0A5E18:
        c.RA = b.ReadU32(c.SP + 216);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 216, c.RA); }
        c.S3 = b.ReadU32(c.SP + 212);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 212, c.S3); }
        c.S2 = b.ReadU32(c.SP + 208);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 208, c.S2); }
        c.S1 = b.ReadU32(c.SP + 204);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 204, c.S1); }
        c.S0 = b.ReadU32(c.SP + 200);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 200, c.S0); }
        var _t135 = c.SP;
        c.SP = c.SP + 224;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 224, c.SP, _t135); }
        return;
// Entries 2148397704 and 2148397712 write 31 or 8 into byte +3 at the first argument's address.
// They then store a random bit, the result of random with everything but bit 0 cleared, at +56.
L_0x7F0A5144:
        c.V0 = 31u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_0x7F0A514C;
// Entry 2148397712 enters here with V0 = 8 and shares the byte write and random step with entry
// 2148397704.
L_0x7F0A5148:
        c.V0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
L_0x7F0A514C:
        b.WriteU8(c.S0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        c.RA = 2148397724u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        random(c, m);
        var _t136 = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, _t136); }
        b.WriteU32(c.S0 + 56, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 56, c.V0); }
        goto L_0x7F0A594C;
// Entry 2148397736 stores the random bit at first argument +56 first and sets byte +3 to 2
// afterwards.
L_0x7F0A516C:
        c.RA = 2148397744u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        random(c, m);
        var _t137 = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, _t137); }
        b.WriteU32(c.S0 + 56, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 56, c.V0); }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU8(c.S0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        goto L_0x7F0A594C;
// Entry 2148397764 only sets byte +3 at the first argument's address to 6.
L_0x7F0A5188:
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU8(c.S0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        goto L_0x7F0A594C;
// Entry 2148397776 sets byte +3 to 64, clears the word at +40, stores the negated word from +32 at
// +36, and copies the word from +24 to +44. For example, +32 = 5 makes +36 = -5 as a 32-bit word.
L_0x7F0A5190:
        c.V0 = 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU8(c.S0 + 3, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        c.V0 = b.ReadU32(c.S0 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 32, c.V0); }
        c.V1 = b.ReadU32(c.S0 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 24, c.V1); }
        b.WriteU32(c.S0 + 40, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 40, 0u); }
        var _t138 = 0u;
        var _t139 = c.V0;
        c.V0 = _t138 - _t139;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _t138, _t139); }
        b.WriteU32(c.S0 + 36, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 36, c.V0); }
        b.WriteU32(c.S0 + 44, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 44, c.V1); }
L_0x7F0A594C:
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var _t13a = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _t13a); }
        return;
    }
}
