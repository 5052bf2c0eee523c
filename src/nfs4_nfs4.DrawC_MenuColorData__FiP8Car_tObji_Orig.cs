/*
 * Applies a color value to a car object and refreshes its palette data when the result changes,
 * working directly on emulated CPU registers and memory. A0 carries the color, A1 the car object
 * pointer and A2 a slot index. These are kept in S2, S1 and S3 across the calls. When the word at
 * +2264 of the object is nonzero, the color is only recorded at +2112. Otherwise, if the halfword
 * at +2236 matches the first word of the structure pointed to by +648, a flag byte at +2227 is
 * built, and color plus flag bits are compared against a per-slot word table; only a changed value
 * leads to DrawSync, an optional CarIO_UpdateCarTextureData step and Texture_ProcessPaletteCopy
 * calls. Each register and memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set, so
 * every tracking call must stay beside the operation it records.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawC_MenuColorData__FiP8Car_tObji_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint _saved_sp = c.SP;
        // Reserves a 160-byte frame: SP+16 and SP+32 hold string buffers, and SP+136 through
        // SP+155 hold the saved S0, S1, S2, S3 and RA restored at the end.
        c.SP = c.SP - 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-160)), c.SP, _saved_sp);
        mem.WriteU32(c.SP + 144u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 144u, c.S2);
        // The arguments move into S registers because those survive the calls below, while A
        // registers are reused for each call's arguments.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 140u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 140u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 148u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 148u, c.S3);
        mem.WriteU32(c.SP + 152u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 152u, c.RA);
        mem.WriteU32(c.SP + 136u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136u, c.S0);
        // A0 becomes the pointer stored at +648; V1 gets the first word of that structure, which
        // is later compared with the halfword at +2236.
        c.A0 = mem.ReadU32(c.S1 + 648u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 648u, c.A0);
        c.V0 = mem.ReadU32(c.S1 + 2264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2264u, c.V0);
        c.V1 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        // Nonzero +2264 only records the color at +2112 (low 16 bits) and returns with no palette
        // work.
        if (c.V0 != 0) {
            mem.WriteU16(c.S1 + 2112u, unchecked((ushort)(c.S2)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 2112u, c.S2);
        } else {
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2236u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 2236u, c.V0);
            // The halfword is sign-extended before comparing; if it differs from that word, the
            // function returns without writing anything.
            if (c.V0 == c.V1) {
                // Builds the flag value from three bytes of the +648 structure as byte+60 +
                // 2*byte+64 + 4*byte+68; bytes 1, 1 and 0 at +60, +64 and +68 give 1 + 2 + 0 = 3.
                c.V0 = mem.ReadU8(c.A0 + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.A0 + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = mem.ReadU8(c.A0 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                { uint _a = c.V0; c.V0 = c.V0 << (int)1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _a); }
                { uint _x = c.V1; uint _y = c.V0; c.V1 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _x, _y); }
                { uint _a = c.A0; c.A0 = c.A0 << (int)2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _a); }
                // Subtracting 16 and then comparing unsigned with 3 tests 16 <= value <= 18 in one
                // step: 17 gives 1 and passes, while 15 wraps to the largest uint and fails.
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2236u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 2236u, c.V0);
                { uint _x = c.V1; uint _y = c.A0; c.V1 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _x, _y); }
                { uint _a = c.V0; c.V0 = unchecked(c.V0 - (uint)(short)16); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, _a); }
                { uint _a = c.V0; c.V0 = (c.V0 < 3u) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, _a); }
                // Outside 16..18 the computed value becomes the flag byte, keeping only its low 8
                // bits.
                if (c.V0 == 0) {
                    mem.WriteU8(c.S1 + 2227u, unchecked((byte)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2227u, c.V1);
                } else {
                    // Inside 16..18 the computed byte is written and at once replaced by 7, so the
                    // flag byte ends with bits 0, 1 and 2 set.
                    mem.WriteU8(c.S1 + 2227u, unchecked((byte)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2227u, c.V1);
                    c.V0 = 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S1 + 2227u, unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2227u, c.V0);
                }
                { uint _a = c.S3; c.A1 = c.S3 << (int)2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 2, c.A1, _a); }
                // A1 ends up pointing at entry S3 of a word table at a fixed address, 4 bytes per
                // slot.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _a = c.V0; c.V0 = unchecked(c.V0 - (uint)(short)5400); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-5400)), c.V0, _a); }
                { uint _x = c.A1; uint _y = c.V0; c.A1 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _x, _y); }
                // The key is color + 256 when flag bit 0 is set + 512 when flag bit 1 is set (bit
                // 1 masked to 2, shifted by 8, gives 512); color 5 with flag 7 gives 5 + 256 + 512
                // = 773, and flag 2 gives 517.
                c.V1 = mem.ReadU8(c.S1 + 2227u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                { uint _a = c.V1; c.A0 = c.V1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, (ushort)1, c.A0, _a); }
                { uint _a = c.A0; c.A0 = c.A0 << (int)8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, _a); }
                { uint _x = c.S2; uint _y = c.A0; c.A0 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, _x, _y); }
                { uint _a = c.V1; c.V1 = c.V1 & 2u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)2, c.V1, _a); }
                { uint _a = c.V1; c.V1 = c.V1 << (int)8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _a); }
                { uint _x = c.A0; uint _y = c.V1; c.V1 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, _x, _y); }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // An equal key means the slot already holds this color and flags, so nothing more
                // happens, not even the +2112 store; a new key is saved before any other work.
                if (c.V0 != c.V1) {
                    mem.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                    c.RA = 2148268388u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // DrawSync_nfs4 is called with A0 = 0 before palette data is touched.
                    DrawSync_nfs4(c, mem);
                    // A1 keeps this halfword, and in the below-28 branch it is still A1 when
                    // R3DCar_GetCarName is called.
                    c.A1 = (uint)(short)mem.ReadU16(c.S1 + 2236u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 2236u, c.A1);
                    { uint _a = c.A1; c.V0 = ((int)c.A1 < unchecked((int)28u)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)28), c.V0, _a); }
                    // Values of 28 and above take the single-copy path; values below 28 may update
                    // texture data and make two palette copies.
                    if (c.V0 == 0) {
                        { uint _a = c.S2; c.V1 = c.S2 & 8u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)8, c.V1, _a); }
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // Prepares the copy arguments: A0 = word at +2180, A1 = 0, A2 = halfword
                        // at +2184; the copy runs at the shared call after the branch.
                        c.A0 = mem.ReadU32(c.S1 + 2180u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 2180u, c.A0);
                        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 2184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 2184u, c.A2);
                        { uint _a = c.S2; c.V0 = c.S2 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)7, c.V0, _a); }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // The global word at this fixed address gets the color's low three bits
                        // before the copy; flag bits are not added on this path.
                        mem.WriteU32(c.At - 4632u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4632u, c.V0);
                    } else {
                        { uint _a = c.S2; c.V1 = c.S2 & 8u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)8, c.V1, _a); }
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2112u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 2112u, c.V0);
                        { uint _a = c.V0; c.V0 = c.V0 & 8u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8, c.V0, _a); }
                        // Texture data is updated only when bit 3 of the new color differs from
                        // bit 3 of the color last stored at +2112.
                        if (c.V1 != c.V0) {
                            c.V0 = mem.ReadU32(c.S1 + 648u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 648u, c.V0);
                            // R3DCar_GetCarName gets the buffer at SP+16, the +2236 halfword in A1
                            // and, in A2, the word at +160 of the +648 structure.
                            c.A2 = mem.ReadU32(c.V0 + 160u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 160u, c.A2);
                            { uint _a = c.SP; c.A0 = c.SP + (uint)(short)16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _a); }
                            c.RA = 2148268448u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            R3DCar_GetCarName__FPcii(c, mem);
                            { uint _a = c.S2; c.V0 = ((int)c.S2 < unchecked((int)8u)) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)8, c.V0, _a); }
                            // The test is signed: colors 8 and up append the string at the -5432
                            // offset, and lower ones, negatives included, append the one at -5428.
                            if (c.V0 == 0) {
                                { uint _a = c.SP; c.A0 = c.SP + (uint)(short)16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _a); }
                                c.A1 = 2148794368u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                { uint _a = c.A1; c.A1 = unchecked(c.A1 - (uint)(short)5432); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-5432)), c.A1, _a); }
                            } else {
                                { uint _a = c.SP; c.A0 = c.SP + (uint)(short)16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _a); }
                                c.A1 = 2148794368u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                { uint _a = c.A1; c.A1 = unchecked(c.A1 - (uint)(short)5428); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-5428)), c.A1, _a); }
                            }
                            c.RA = 2148268496u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            strcat(c, mem);
                            // The buffer at SP+32 is passed to func_800E6714 along with the word
                            // read here, then gets the SP+16 string and the string at the -5424
                            // offset appended by strcat.
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A1 = mem.ReadU32(c.V0 + 30592u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 30592u, c.A1);
                            { uint _a = c.SP; c.S0 = c.SP + (uint)(short)32; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)32, c.S0, _a); }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148268516u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800E6714(c, mem);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            { uint _a = c.SP; c.A1 = c.SP + (uint)(short)16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, _a); }
                            c.RA = 2148268528u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            strcat(c, mem);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            { uint _a = c.A1; c.A1 = unchecked(c.A1 - (uint)(short)5424); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-5424)), c.A1, _a); }
                            c.RA = 2148268544u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            strcat(c, mem);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148268556u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The result is kept in S0 so it survives the next calls: it goes to
                            // CarIO_UpdateCarTextureData with the car object and slot index, then
                            // to purgememadr, and DrawSync_nfs4 with 0 follows.
                            func_800E63D4(c, mem);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                            c.RA = 2148268576u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CarIO_UpdateCarTextureData__FPcP8Car_tObji(c, mem);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148268584u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            purgememadr(c, mem);
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.RA = 2148268592u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawSync_nfs4(c, mem);
                        }
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        { uint _a = c.S2; c.S0 = c.S2 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 18, (ushort)7, c.S0, _a); }
                        c.V0 = mem.ReadU8(c.S1 + 2227u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = mem.ReadU32(c.S1 + 2180u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 2180u, c.A0);
                        { uint _a = c.V0; c.V0 = c.V0 & 2u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, _a); }
                        { uint _a = c.V0; c.V0 = c.V0 << (int)2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _a); }
                        { uint _x = c.S0; uint _y = c.V0; c.V0 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _x, _y); }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At - 4632u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4632u, c.V0);
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148268636u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(c, mem);
                        // These registers feed the second copy, which runs at the shared call
                        // after the branch.
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = mem.ReadU32(c.S1 + 2180u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 2180u, c.A0);
                        c.V0 = mem.ReadU8(c.S1 + 2227u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 2184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 2184u, c.A2);
                        { uint _x = c.V0; uint _y = c.A1; c.V0 = _x & _y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _x, _y); }
                        { uint _a = c.V0; c.V0 = c.V0 << (int)3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _a); }
                        { uint _x = c.S0; uint _y = c.V0; c.S0 = unchecked(_x + _y); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _x, _y); }
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At - 4632u, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 4632u, c.S0);
                    }
                    // Shared copy call for both paths, using the A0, A1 and A2 values set by
                    // whichever branch ran.
                    c.RA = 2148268712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(c, mem);
                    // Storing the color only after the palette work is what the next call's bit 3
                    // comparison reads.
                    mem.WriteU16(c.S1 + 2112u, unchecked((ushort)(c.S2)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 2112u, c.S2);
                }
            }
        }
        // Every path ends here; restores the saved registers and RA, then releases the 160-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 152u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 148u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136u, c.S0);
        { uint _a = c.SP; c.SP = c.SP + 160u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(160)), c.SP, _a); }
        return;
    }
}
