/*
 * Handles one CD-ready event for a chunked sector transfer, working on a state block at 0x80148000
 * and its transfer fields 32 bytes further on. It takes a status word in A0 and a result-byte
 * pointer in A1, and passes 0 to CdReadyCallback before doing anything else. If the first result
 * byte has bit 0x10 set, it calls deltimer and addsystemtask and returns straight away. Otherwise
 * the low status byte picks a path. Status 1 pulls a sector with CdGetSector and checks its
 * position. Status 2 and 5 update the retry counter and flags. Every path except the early exit
 * then advances the expected sector, may re-seek with CdIntToPos and CdControl command 27, and
 * passes 0x800FA654 to CdReadyCallback. Register state lives in CpuContext, and when
 * Pgxp.CpuTracking is on each register change is mirrored to PgxpCpu.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
/// <summary>
/// Register numbers handed to PgxpCpu so it can tell which register an operation touched. They
/// follow standard MIPS numbering: R0 is the zero register, V0/V1 hold results, A0–A2 arguments,
/// S0–S3 saved registers, SP is 29 and RA is 31.
/// </summary>
file static class RegisterIndex { public const int R0 = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, S0 = 16, S1 = 17, S2 = 18, S3 = 19, SP = 29, RA = 31; }

public static partial class nfs4_nfs4 {
    /// <summary>
    /// On entry A0 holds the status word and A1 points at the result bytes. The first result byte
    /// is tested for 0x10, and the pointer is passed again as the third CdControl argument when a
    /// read is reissued. S0–S3, RA and SP are restored from the frame at L10 on every path. The
    /// local before_frameSize is scratch: before each tracked operation it takes the old value of
    /// the source register, so PgxpCpu receives both the old and the new value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800FA654_Orig(CpuContext c, IMemory m) {
        // Memory must be a PSMemory; any other IMemory makes this cast throw InvalidCastException
        // before any state is touched.
        PSMemory b = (PSMemory)m;
        uint before_frameSize = c.SP;
        // Frame of 352 bytes. SP+16..27 receives the three-word sector header and SP+28..307 the
        // 70-word read. SP+312 is the position buffer filled by CdIntToPos, SP+320 is the slot
        // given to savegp, and SP+328..344 hold the saved S0, S1, S2, S3 and RA.
        c.SP -= 352;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.SP, RegisterIndex.SP, unchecked ((short)-352), c.SP, before_frameSize);
        // Saved registers are stored before they are reused. S3 keeps the result pointer across
        // every call below, because A1 does not survive them.
        b.WriteU32(c.SP + 340, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.S3, c.SP + 340, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.S3, RegisterIndex.A1, c.S3);
        b.WriteU32(c.SP + 332, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.S1, c.SP + 332, c.S1);
        // S1 keeps the status word only until the dispatch below; after that it is reused as the
        // state-block base pointer.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.S1, RegisterIndex.A0, c.S1);
        // A0 = 0 is the argument to the first CdReadyCallback call. The second call at L9 is
        // skipped only by the error exit.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A0, RegisterIndex.R0, c.A0);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.V0, c.V0);
        b.WriteU32(c.SP + 328, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.S0, c.SP + 328, c.S0);
        before_frameSize = c.V0;
        // S0 = 0x80150000 - 32736 = 0x80148020, which is 32 bytes past the block base 0x80148000
        // (0x80150000 - 32768). Relative to S0 the code uses +0 as chunk size, +4 as remaining
        // bytes, +8 as staging offset and +12 as destination address. Relative to the base it uses
        // +0 as flags, +12 as expected sector, +20 as re-seek target, +28 as retry count and +48
        // as the completion call target.
        c.S0 = c.V0 - 32736;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S0, RegisterIndex.V0, unchecked ((short)-32736), c.S0, before_frameSize);
        b.WriteU32(c.SP + 344, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.RA, c.SP + 344, c.RA);
        b.WriteU32(c.SP + 336, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.S2, c.SP + 336, c.S2);
        // RA is loaded with the return address before each direct call, the value a MIPS jal would
        // leave, so callees that read or save RA see a consistent value.
        c.RA = 0x800FA684;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdReadyCallback(c, m);
        // Only bit 0x10 of the first result byte is tested. A set bit takes the early exit in the
        // else branch; a clear bit goes on to the status dispatch.
        c.V0 = b.ReadU8(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(RegisterIndex.V0);
        before_frameSize = c.V0;
        c.V0 &= 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)16), c.V0, before_frameSize);
        // Both branches clear S2. S2 is the transfer-finished marker tested at L3, and only the
        // status-1 path ever sets it to 1.
        if (c.V0 == 0) {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.S2, RegisterIndex.R0, c.S2);
        } else {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.S2, RegisterIndex.R0, c.S2);
            c.A0 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
            before_frameSize = c.A0;
            // Error exit. A0 = 0x80100000 - 23052 = 0x800FA5F4, the same value passed to deltimer
            // on the completion path.
            c.A0 = c.A0 - 23052;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.A0, unchecked ((short)-23052), c.A0, before_frameSize);
            c.RA = 0x800FA6A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
            deltimer(c, m);
            c.A0 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
            before_frameSize = c.A0;
            // A0 = 0x80100000 - 23484 = 0x800FA444 is passed to addsystemtask, with A1 and A2
            // copied from S2, which is 0 here.
            c.A0 = c.A0 - 23484;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.A0, unchecked ((short)-23484), c.A0, before_frameSize);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.S2, c.A1);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A2, RegisterIndex.S2, c.A2);
            c.RA = 0x800FA6B8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
            addsystemtask(c, m);
            // Jumps past L9, so the 0 passed at entry is the last value CdReadyCallback received;
            // only the frame is unwound.
            goto L10;
        }
        before_frameSize = c.S1;
        // The low status byte selects the path: 1 goes to L0, 2 to the code after this if/else, 5
        // to L4, and any other value straight to L7. For example, status 0x102 gives A0 = 2.
        c.A0 = c.S1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.A0, RegisterIndex.S1, unchecked ((ushort)255), c.A0, before_frameSize);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
        if (c.A0 == c.V0) {
            before_frameSize = c.A0;
            c.V0 = (int)c.A0 < 3 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(RegisterIndex.V0, RegisterIndex.A0, unchecked ((short)3), c.V0, before_frameSize);
        } else {
            before_frameSize = c.A0;
            // Signed test against 3. The mask keeps A0 in 0..255, so values of 3 and above go to
            // the ==5 test and 0 or 1 go to the ==1 test.
            c.V0 = (int)c.A0 < 3 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(RegisterIndex.V0, RegisterIndex.A0, unchecked ((short)3), c.V0, before_frameSize);
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
                if (c.A0 == c.V0) {
                    c.A0 = 0x80150000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
                    goto L0;
                }
                // Every jump into L7 first loads A0 with 0x80150000, because L7 addresses the
                // flags word as A0 - 32768. S1 is also set to the base because L7 reads base+12
                // through S1.
                c.A0 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
                before_frameSize = c.A0;
                c.S1 = c.A0 - 32768;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.A0, unchecked ((short)-32768), c.S1, before_frameSize);
                goto L7;
            }
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
            if (c.A0 == c.V0) {
                c.A0 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
                goto L4;
            }
            c.A0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
            before_frameSize = c.A0;
            c.S1 = c.A0 - 32768;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.A0, unchecked ((short)-32768), c.S1, before_frameSize);
            goto L7;
        }
        before_frameSize = c.S0;
        // Status 2, with A0 = base. A retry count of 0xFFFFFFFF, the value stored when the retry
        // limit is reached, is reset to 0, and flag 0x2 is then set at L5. Any other count goes
        // straight to L6.
        c.A0 = c.S0 - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.S0, unchecked ((short)-32), c.A0, before_frameSize);
        c.V1 = b.ReadU32(c.A0 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.A0 + 28, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
        if (c.V1 != c.V0) {
            goto L6;
        }
        c.V0 = b.ReadU32(c.S0 - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
        b.WriteU32(c.A0 + 28, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.R0, c.A0 + 28, 0);
        goto L5;

    L0: ;
        // L0, status 1. A sector is handled only when flag 0x1 is set. With 0x1 clear, control
        // drops to the CdFlush/CdSync block before L3 with S2 still 0.
        c.V0 = b.ReadU32(c.S0 - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
        before_frameSize = c.V0;
        c.V0 &= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)1), c.V0, before_frameSize);
        if (c.V0 != 0) {
            c.V0 = b.ReadU32(c.S0 - 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
            before_frameSize = c.V0;
            c.V0 &= 4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)4), c.V0, before_frameSize);
            // With flag 0x4 set, no sector is read. S2 = 1 marks the transfer finished and 0x4 is
            // cleared with mask 0xFFFFFFFB. CdFlush and CdSync then run, and L3 takes the
            // completion path.
            if (c.V0 != 0) {
                c.S2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.S2, c.S2);
                c.V0 = b.ReadU32(c.S0 - 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
                c.V1 = 4294967291;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V1, c.V1);
                before_frameSize = c.V0;
                c.V0 = before_frameSize & c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
                b.WriteU32(c.S0 - 32, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S0 - 32, c.V0);
            } else {
                // Flag 0x8 chooses where the 2048 bytes go. If set, they go to the staging buffer
                // at S0+28 = 0x80148020 + 28 = 0x8014803C = base+60, which the 0x8 branch below
                // copies from. If clear, they go directly to the destination address held at
                // S0+12.
                c.V0 = b.ReadU32(c.S0 - 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
                before_frameSize = c.V0;
                c.V0 &= 8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)8), c.V0, before_frameSize);
                if (c.V0 != 0) {
                    before_frameSize = c.S0;
                    c.S1 = c.S0 + 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.S0, unchecked ((short)28), c.S1, before_frameSize);
                } else {
                    before_frameSize = c.S0;
                    c.S1 = c.S0 + 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.S0, unchecked ((short)28), c.S1, before_frameSize);
                    c.S1 = b.ReadU32(c.S0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.S1, c.S0 + 12, c.S1);
                    before_frameSize = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.SP, unchecked ((short)16), c.A0, before_frameSize);
                    goto L1;
                }
                before_frameSize = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.SP, unchecked ((short)16), c.A0, before_frameSize);
            L1: ;
                // Three CdGetSector calls run in order. The first reads 3 words into SP+16, the
                // second 512 words (2048 bytes) into S1, and the third 70 words into SP+28.
                // CdDataSync(0) then follows.
                c.A1 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A1, c.A1);
                c.RA = 0x800FA78C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdGetSector(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A0, RegisterIndex.S1, c.A0);
                c.A1 = 512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A1, c.A1);
                c.RA = 0x800FA798;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdGetSector(c, m);
                before_frameSize = c.SP;
                c.A0 = c.SP + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.SP, unchecked ((short)28), c.A0, before_frameSize);
                c.A1 = 70;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A1, c.A1);
                c.RA = 0x800FA7A4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdGetSector(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A0, RegisterIndex.R0, c.A0);
                c.RA = 0x800FA7AC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdDataSync(c, m);
                before_frameSize = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.SP, unchecked ((short)16), c.A0, before_frameSize);
                c.RA = 0x800FA7B4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                // CdPosToInt converts the header at SP+16, and its result in V0 is compared with
                // the expected sector at base+12.
                CdPosToInt(c, m);
                c.S1 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.S1, c.S1);
                before_frameSize = c.S1;
                c.A0 = c.S1 - 32768;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.S1, unchecked ((short)-32768), c.A0, before_frameSize);
                c.V1 = b.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.A0 + 12, c.V1);
                // On a mismatch the retry count at base+28 goes up by one. Below 4, base+20 is set
                // to the expected sector and flag 0x2 is set, so L7 re-seeks there. For example,
                // with expected 500 and header 501, base+20 = 500; L7 raises base+12 to 501, sees
                // it differ and resets it to 500. At 4, the count becomes 0xFFFFFFFF and
                // CdControl(9, 0, 0) runs at L8.
                if (c.V0 == c.V1) {
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.V0, c.V0);
                } else {
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.V0, c.V0);
                    c.V0 = b.ReadU32(c.A0 + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.A0 + 28, c.V0);
                    c.V1 = b.ReadU32(c.A0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.A0 + 12, c.V1);
                    before_frameSize = c.V0;
                    c.V0 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((short)1), c.V0, before_frameSize);
                    b.WriteU32(c.A0 + 28, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 + 28, c.V0);
                    before_frameSize = c.V0;
                    c.V0 = ((int)c.V0) < 4 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(RegisterIndex.V0, RegisterIndex.V0, unchecked ((short)4), c.V0, before_frameSize);
                    if (c.V0 == 0) {
                        b.WriteU32(c.A0 + 20, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V1, c.A0 + 20, c.V1);
                    } else {
                        b.WriteU32(c.A0 + 20, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V1, c.A0 + 20, c.V1);
                        c.V0 = b.ReadU32(c.S1 - 32768);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                        before_frameSize = c.V0;
                        c.V0 |= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)2), c.V0, before_frameSize);
                        b.WriteU32(c.S1 - 32768, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                        goto L3;
                    }
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
                    b.WriteU32(c.A0 + 28, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 + 28, c.V0);
                    c.A0 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A0, c.A0);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.R0, c.A1);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A2, RegisterIndex.A1, c.A2);
                    goto L8;
                }
                // Match path. The word at 0x80140000 - 4188 = 0x8013EF64 is multiplied by 12
                // (shift by 1, add itself, shift by 2) and stored at base+24; a word of 5 gives
                // 60.
                c.V1 = b.ReadU32(c.V0 - 4188);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.V0 - 4188, c.V1);
                before_frameSize = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterIndex.V0, RegisterIndex.V1, 1, c.V0, before_frameSize);
                before_frameSize = c.V0;
                c.V0 = before_frameSize + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
                c.V1 = b.ReadU32(c.S1 - 32768);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.S1 - 32768, c.V1);
                before_frameSize = c.V0;
                c.V0 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterIndex.V0, RegisterIndex.V0, 2, c.V0, before_frameSize);
                before_frameSize = c.V1;
                c.V1 &= 8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V1, RegisterIndex.V1, unchecked ((ushort)8), c.V1, before_frameSize);
                // With flag 0x8 set, blockmove copies from staging (base+60) plus the offset at
                // S0+8 to the destination at S0+12, using the chunk size at S0+0 as A2. Flag 0x8
                // is cleared with mask 0xFFFFFFF7 and 0x10 is set before the call, and the offset
                // is reset to 0 after it.
                if (c.V1 == 0) {
                    b.WriteU32(c.A0 + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 + 24, c.V0);
                } else {
                    b.WriteU32(c.A0 + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 + 24, c.V0);
                    c.V1 = 4294967287;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V1, c.V1);
                    c.A1 = b.ReadU32(c.S0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A1, c.S0 + 12, c.A1);
                    c.V0 = b.ReadU32(c.S1 - 32768);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                    c.A2 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A2, c.S0, c.A2);
                    before_frameSize = c.V0;
                    c.V0 = before_frameSize & c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
                    before_frameSize = c.A0;
                    c.V1 = c.A0 + 60;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.V1, RegisterIndex.A0, unchecked ((short)60), c.V1, before_frameSize);
                    b.WriteU32(c.S1 - 32768, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                    c.A0 = b.ReadU32(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A0, c.S0 + 8, c.A0);
                    c.V0 = b.ReadU32(c.S1 - 32768);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                    before_frameSize = c.A0;
                    c.A0 = before_frameSize + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterIndex.A0, RegisterIndex.A0, RegisterIndex.V1, c.A0, before_frameSize, c.V1);
                    before_frameSize = c.V0;
                    c.V0 |= 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)16), c.V0, before_frameSize);
                    b.WriteU32(c.S1 - 32768, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                    c.RA = 0x800FA874;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                    blockmove(c, m);
                    b.WriteU32(c.S0 + 8, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.R0, c.S0 + 8, 0);
                }
                c.V0 = b.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 + 4, c.V0);
                // Signed test on remaining bytes. If any remain, the destination is advanced by
                // the chunk just read, and the next chunk is the smaller of remaining and 2048. A
                // chunk below 2048 also sets flag 0x8, so the next sector lands in staging.
                // Remaining is then reduced by the chunk. Example: 5000 left gives chunks 2048,
                // 2048, then 904 with 0x8 set, leaving 0.
                if ((int)c.V0 > 0) {
                    c.V0 = b.ReadU32(c.S0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 + 12, c.V0);
                    c.V1 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.S0, c.V1);
                    c.A0 = b.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A0, c.S0 + 4, c.A0);
                    before_frameSize = c.V0;
                    c.V0 = before_frameSize + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
                    b.WriteU32(c.S0 + 12, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S0 + 12, c.V0);
                    before_frameSize = c.A0;
                    c.V0 = ((int)c.A0) < 2048 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(RegisterIndex.V0, RegisterIndex.A0, unchecked ((short)2048), c.V0, before_frameSize);
                    if (c.V0 == 0) {
                        c.V0 = 2048;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
                    } else {
                        c.V0 = 2048;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
                        c.V0 = b.ReadU32(c.S1 - 32768);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                        b.WriteU32(c.S0, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.A0, c.S0, c.A0);
                        before_frameSize = c.V0;
                        c.V0 |= 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)8), c.V0, before_frameSize);
                        b.WriteU32(c.S1 - 32768, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 - 32768, c.V0);
                        goto L2;
                    }
                    b.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S0, c.V0);
                L2: ;
                    c.V0 = b.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 + 4, c.V0);
                    c.V1 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.S0, c.V1);
                    before_frameSize = c.V0;
                    c.V0 = before_frameSize - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
                    b.WriteU32(c.S0 + 4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S0 + 4, c.V0);
                    goto L3;
                }
                // Nothing remains (zero or negative), so S2 = 1 and L3 runs the completion path.
                c.S2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.S2, c.S2);
                goto L3;
            }
        }
        // Reached from status 1 when flag 0x1 is clear or flag 0x4 was set: CdFlush, then
        // CdSync(0, 0), then L3.
        c.RA = 0x800FA8EC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdFlush(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A0, RegisterIndex.R0, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.A0, c.A1);
        c.RA = 0x800FA8F8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdSync(c, m);
    L3: ;
        // L3. A zero S2 continues at L6. Otherwise the completion path runs: it clears flag 0x1,
        // copies base+12 into base+16, calls deltimer with 0x800FA5F4 and zeroes base+24.
        if (c.S2 == 0) {
            c.A0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
            goto L6;
        }
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
        c.V1 = 4294967294;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V1, c.V1);
        c.V0 = b.ReadU32(c.A0 - 32768);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.A0 - 32768, c.V0);
        before_frameSize = c.A0;
        c.S1 = c.A0 - 32768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.A0, unchecked ((short)-32768), c.S1, before_frameSize);
        before_frameSize = c.V0;
        c.V0 = before_frameSize & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
        b.WriteU32(c.A0 - 32768, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 - 32768, c.V0);
        c.A0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
        c.V0 = b.ReadU32(c.S1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 + 12, c.V0);
        before_frameSize = c.A0;
        c.A0 = c.A0 - 23052;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.A0, unchecked ((short)-23052), c.A0, before_frameSize);
        b.WriteU32(c.S1 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 + 16, c.V0);
        c.RA = 0x800FA928;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        deltimer(c, m);
        c.V0 = b.ReadU32(c.S1 + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 + 48, c.V0);
        // A zero word at base+48 means there is no completion target, so only base+24 is cleared.
        if (c.V0 == 0) {
            b.WriteU32(c.S1 + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.R0, c.S1 + 24, 0);
            goto L6;
        }
        b.WriteU32(c.S1 + 24, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.R0, c.S1 + 24, 0);
        before_frameSize = c.SP;
        c.A0 = c.SP + 320;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.SP, unchecked ((short)320), c.A0, before_frameSize);
        // The word at 0x80140000 - 4000 = 0x8013F060 is set to 2 around the indirect call and set
        // back to 0 after func_800EBA00 returns.
        c.S0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.S0, c.S0);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
        b.WriteU32(c.S0 - 4000, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S0 - 4000, c.V0);
        c.RA = 0x800FA94C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        // savegp receives SP+320. After the indirect call, the word in that same slot is passed to
        // func_800EBA00.
        savegp(c, m);
        c.V0 = b.ReadU32(c.S1 + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 + 48, c.V0);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A0, c.A0);
        c.RA = 0x800FA95C;
        // Indirect call through the address stored at base+48, with A0 = 1. Dispatcher.Call
        // resolves the target; RA is set here without a PGXP entry.
        Dispatcher.Call(c, m, c.V0);
        c.A0 = b.ReadU32(c.SP + 320);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A0, c.SP + 320, c.A0);
        c.RA = 0x800FA968;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        func_800EBA00(c, m);
        b.WriteU32(c.S0 - 4000, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.R0, c.S0 - 4000, 0);
        goto L6;

    L4: ;
        // L4, status 5. With flag 0x1 clear, only S1 is set and control goes to L6. Otherwise
        // CdControl(1, 0, SP+16) is issued and the retry count is handled as for a sector
        // mismatch: below 4, base+20 takes the expected sector and flag 0x2 is set at L5; at 4,
        // the count becomes 0xFFFFFFFF and CdControl(9, 0, 0) runs.
        c.V0 = b.ReadU32(c.S0 - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
        before_frameSize = c.V0;
        c.V0 &= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)1), c.V0, before_frameSize);
        if (c.V0 == 0) {
            before_frameSize = c.S0;
            c.S1 = c.S0 - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.S0, unchecked ((short)-32), c.S1, before_frameSize);
            goto L6;
        }
        before_frameSize = c.S0;
        c.S1 = c.S0 - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.S0, unchecked ((short)-32), c.S1, before_frameSize);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A0, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.R0, c.A1);
        before_frameSize = c.SP;
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A2, RegisterIndex.SP, unchecked ((short)16), c.A2, before_frameSize);
        c.RA = 0x800FA994;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdControl(c, m);
        c.V0 = b.ReadU32(c.S1 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 + 28, c.V0);
        c.V1 = b.ReadU32(c.S1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.S1 + 12, c.V1);
        before_frameSize = c.V0;
        c.V0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((short)1), c.V0, before_frameSize);
        b.WriteU32(c.S1 + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 + 28, c.V0);
        before_frameSize = c.V0;
        c.V0 = ((int)c.V0) < 4 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(RegisterIndex.V0, RegisterIndex.V0, unchecked ((short)4), c.V0, before_frameSize);
        if (c.V0 != 0) {
            b.WriteU32(c.S1 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V1, c.S1 + 20, c.V1);
        } else {
            b.WriteU32(c.S1 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V1, c.S1 + 20, c.V1);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V0, c.V0);
            b.WriteU32(c.S1 + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 + 28, c.V0);
            c.A0 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A0, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.R0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A2, RegisterIndex.A1, c.A2);
            goto L8;
        }
        c.V0 = b.ReadU32(c.S0 - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S0 - 32, c.V0);
    // L5 is shared by status 2 and status 5. V0 must already hold the flags word, which is ORed
    // with 0x2 and written back to base (S0 - 32).
    L5: ;
        before_frameSize = c.V0;
        c.V0 |= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)2), c.V0, before_frameSize);
        b.WriteU32(c.S0 - 32, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S0 - 32, c.V0);
    L6: ;
        // L6 loads the A0 and S1 values that L7 depends on.
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
        before_frameSize = c.A0;
        c.S1 = c.A0 - 32768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S1, RegisterIndex.A0, unchecked ((short)-32768), c.S1, before_frameSize);
    L7: ;
        // L7 raises the expected sector at base+12 by one on every path that reaches it, including
        // status values the dispatch does not name.
        c.V0 = b.ReadU32(c.S1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 + 12, c.V0);
        before_frameSize = c.V0;
        c.V0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((short)1), c.V0, before_frameSize);
        b.WriteU32(c.S1 + 12, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.S1 + 12, c.V0);
        c.V0 = b.ReadU32(c.A0 - 32768);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.A0 - 32768, c.V0);
        before_frameSize = c.V0;
        c.V0 &= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)2), c.V0, before_frameSize);
        // Flag 0x2 set: three read-modify-writes clear 0x2, clear 0x10 and set 0x1. If base+12
        // differs from the target at base+20, the code flushes, syncs, sets base+12 to base+20,
        // converts it into SP+312 and issues CdControl(27, SP+312, result pointer).
        if (c.V0 == 0) {
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.V1, c.V1);
        } else {
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.V1, c.V1);
            c.V0 = b.ReadU32(c.A0 - 32768);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.A0 - 32768, c.V0);
            c.V1 = 4294967293;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V1, c.V1);
            before_frameSize = c.V0;
            c.V0 = before_frameSize & c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
            b.WriteU32(c.A0 - 32768, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 - 32768, c.V0);
            c.V0 = b.ReadU32(c.A0 - 32768);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.A0 - 32768, c.V0);
            c.V1 = 4294967279;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.V1, c.V1);
            before_frameSize = c.V0;
            c.V0 = before_frameSize & c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.V1, c.V0, before_frameSize, c.V1);
            b.WriteU32(c.A0 - 32768, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 - 32768, c.V0);
            c.V0 = b.ReadU32(c.A0 - 32768);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.A0 - 32768, c.V0);
            before_frameSize = c.V0;
            c.V0 |= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)1), c.V0, before_frameSize);
            b.WriteU32(c.A0 - 32768, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.V0, c.A0 - 32768, c.V0);
            c.V1 = b.ReadU32(c.S1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V1, c.S1 + 12, c.V1);
            c.V0 = b.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.S1 + 20, c.V0);
            if (c.V1 != c.V0) {
                c.RA = 0x800FAA50;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdFlush(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A0, RegisterIndex.R0, c.A0);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.A0, c.A1);
                c.RA = 0x800FAA5C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdSync(c, m);
                before_frameSize = c.SP;
                c.S0 = c.SP + 312;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S0, RegisterIndex.SP, unchecked ((short)312), c.S0, before_frameSize);
                c.A0 = b.ReadU32(c.S1 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A0, c.S1 + 20, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.S0, c.A1);
                b.WriteU32(c.S1 + 12, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.A0, c.S1 + 12, c.A0);
                c.RA = 0x800FAA74;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdIntToPos(c, m);
                c.A0 = 27;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A0, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.S0, c.A1);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A2, RegisterIndex.S3, c.A2);
                c.RA = 0x800FAA84;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
                CdControl(c, m);
            }
            // Both branches leave V1 = 0x80150000 so the next read addresses the flags word.
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.V1, c.V1);
        }
        // With flag 0x1 set, control goes straight to L9. Otherwise, if base+12 has run 21 or more
        // sectors past base+16, base+12 is reset to base+16 and command 27 is issued from there.
        // For example, 1021 - 1000 = 21 is not below 21, so the read restarts at 1000.
        c.V0 = b.ReadU32(c.V1 - 32768);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.V1 - 32768, c.V0);
        before_frameSize = c.V0;
        c.V0 &= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(RegisterIndex.V0, RegisterIndex.V0, unchecked ((ushort)1), c.V0, before_frameSize);
        if (c.V0 != 0) {
            before_frameSize = c.V1;
            c.V1 = c.V1 - 32768;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.V1, RegisterIndex.V1, unchecked ((short)-32768), c.V1, before_frameSize);
            goto L9;
        }
        before_frameSize = c.V1;
        c.V1 = c.V1 - 32768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.V1, RegisterIndex.V1, unchecked ((short)-32768), c.V1, before_frameSize);
        c.V0 = b.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.V0, c.V1 + 12, c.V0);
        c.A0 = b.ReadU32(c.V1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.A0, c.V1 + 16, c.A0);
        before_frameSize = c.V0;
        c.V0 = before_frameSize - c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(RegisterIndex.V0, RegisterIndex.V0, RegisterIndex.A0, c.V0, before_frameSize, c.A0);
        before_frameSize = c.V0;
        c.V0 = ((int)c.V0) < 21 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(RegisterIndex.V0, RegisterIndex.V0, unchecked ((short)21), c.V0, before_frameSize);
        if (c.V0 != 0) {
            goto L9;
        }
        b.WriteU32(c.V1 + 12, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterIndex.A0, c.V1 + 12, c.A0);
        before_frameSize = c.SP;
        c.S0 = c.SP + 312;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.S0, RegisterIndex.SP, unchecked ((short)312), c.S0, before_frameSize);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.S0, c.A1);
        c.RA = 0x800FAAC8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdIntToPos(c, m);
        c.A0 = 27;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.A0, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A1, RegisterIndex.S0, c.A1);
        c.A2 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterIndex.A2, RegisterIndex.S3, c.A2);
    // L8 is the shared CdControl call. Its arguments are either (27, SP+312, result pointer) from
    // the re-seek above or (9, 0, 0) from the retry-limit paths.
    L8: ;
        c.RA = 0x800FAADC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdControl(c, m);
    L9: ;
        // L9: A0 = 0x80100000 - 22956 = 0x800FA654, the address in this method's name, passed to
        // CdReadyCallback.
        c.A0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterIndex.A0, c.A0);
        before_frameSize = c.A0;
        c.A0 = c.A0 - 22956;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.A0, RegisterIndex.A0, unchecked ((short)-22956), c.A0, before_frameSize);
        c.RA = 0x800FAAE8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterIndex.RA, c.RA);
        CdReadyCallback(c, m);
    L10: ;
        // L10 restores RA and S0–S3 from the frame and releases the 352 bytes. The early exit
        // arrives here without passing through L9.
        c.RA = b.ReadU32(c.SP + 344);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.RA, c.SP + 344, c.RA);
        c.S3 = b.ReadU32(c.SP + 340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.S3, c.SP + 340, c.S3);
        c.S2 = b.ReadU32(c.SP + 336);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.S2, c.SP + 336, c.S2);
        c.S1 = b.ReadU32(c.SP + 332);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.S1, c.SP + 332, c.S1);
        c.S0 = b.ReadU32(c.SP + 328);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterIndex.S0, c.SP + 328, c.S0);
        before_frameSize = c.SP;
        c.SP = c.SP + 352;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterIndex.SP, RegisterIndex.SP, unchecked ((short)352), c.SP, before_frameSize);
    }
}
