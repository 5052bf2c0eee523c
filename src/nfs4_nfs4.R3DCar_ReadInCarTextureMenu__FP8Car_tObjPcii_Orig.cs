/*
 * Loads texture data for a car object whose address arrives in A0, using the emulated MIPS
 * registers in c and the PSMemory behind m. It builds the car's base name into a stack buffer and
 * makes sure the car has a buffer from reservememadr stored at offset 2180. If the signed halfword
 * at car+2236 is below 28, it composes two or three 15-byte file names, looks each one up with
 * locatebig, and makes two or three CarIO_ReadInCarTextureData calls. Otherwise it builds one name
 * and makes a single read. Both paths clear a global halfword before the reads, copy it into
 * car+2184 afterwards, set a global palette word and end with Texture_ProcessPaletteCopy, then
 * purgememadr on the A1 argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// All inputs and outputs go through the registers in c. A0 is the car object (kept in S4). A1
    /// is passed to every locatebig call and to purgememadr (kept in S7). A2 is a mode value (kept
    /// in S5). A3 is forwarded as the last argument of the multi-file texture reads (kept in S6).
    /// Nothing is returned in V0. The results are written into the car object and into two globals.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_ReadInCarTextureMenu__FP8Car_tObjPcii_Orig(CpuContext c, IMemory m)
    {
        // A direct cast, so an IMemory that is not a PSMemory throws InvalidCastException here
        // before any register is touched.
        PSMemory block = (PSMemory)m;

        // The 136-byte frame holds the base name at SP+16, up to three 15-byte file names from
        // SP+32, up to three located pointers from SP+80, and the saved S0–S7 and RA at
        // SP+96..SP+128. The closing code must add the same 136 back.
        c.SP = unchecked(c.SP - 136);
        // Each Pgxp call repeats the operation just above it, with the same register numbers and
        // values, so the tracker's shadow state follows the real registers. These calls run only
        // while CpuTracking is set.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -136, c.SP, unchecked(c.SP + 136));
        // Callee-saved registers are stored before they are reused. The four arguments are copied
        // into S4–S7 because every call below may overwrite A0–A3.
        block.WriteU32(c.SP + 112, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, unchecked(c.SP + 112), c.S4);
        c.S4 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
        block.WriteU32(c.SP + 124, c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, unchecked(c.SP + 124), c.S7);
        c.S7 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 5, c.S7);
        block.WriteU32(c.SP + 116, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, unchecked(c.SP + 116), c.S5);
        c.S5 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 6, c.S5);
        block.WriteU32(c.SP + 120, c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, unchecked(c.SP + 120), c.S6);
        c.S6 = c.A3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 7, c.S6);
        // A0 for R3DCar_GetCarName points at the name buffer at SP+16. It can be set among the
        // saves because none of them read A0.
        c.A0 = unchecked(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        block.WriteU32(c.SP + 128, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 128), c.RA);
        block.WriteU32(c.SP + 108, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 108), c.S3);
        block.WriteU32(c.SP + 104, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 104), c.S2);
        block.WriteU32(c.SP + 100, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 100), c.S1);
        block.WriteU32(c.SP + 96, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 96), c.S0);
        // Inputs for the name: A2 is the word at offset 160 of the structure that the car's word
        // at 648 points to. A1 is the halfword at car+2236.
        c.V0 = block.ReadU32(c.S4 + 648);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S4 + 648), c.V0);
        // The halfword is sign-extended and also kept in S0, because the signed below-28 test
        // after the call reads S0, not memory.
        c.S0 = (uint)(int)(short)block.ReadU16(c.S4 + 2236);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(16, unchecked(c.S4 + 2236), c.S0);
        c.A2 = block.ReadU32(c.V0 + 160);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, unchecked(c.V0 + 160), c.A2);
        c.A1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
        // RA is loaded with this call site's return address before the call. The same pattern
        // comes before every call below.
        c.RA = 2148211388u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        R3DCar_GetCarName__FPcii(c, m);
        // CarIO_ReleaseCarCluts runs on the car only when the A2 mode argument was nonzero. With a
        // zero mode the car's existing state is left as it is.
        if (c.S5 != 0)
        {
            c.A0 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0);
            c.RA = 2148211404u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CarIO_ReleaseCarCluts__FP8Car_tObj(c, m);
        }
        // The word at car+2180 is reserved only when it is zero. A nonzero value is kept, so
        // repeated calls on the same car reuse the first result of reservememadr.
        c.V0 = block.ReadU32(c.S4 + 2180);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S4 + 2180), c.V0);
        if (c.V0 != 0)
        {
            c.A0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            // reservememadr receives the global address base-6580, the constant 10400 and 0. Its
            // V0 result is written straight back into car+2180, where every later palette copy
            // reads it.
            c.A0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            uint pre = c.A0;
            c.A0 = unchecked(c.A0 - 6580);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6580, c.A0, pre);
            c.A1 = 10400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2148211436u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            block.WriteU32(c.S4 + 2180, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S4 + 2180), c.V0);
        }
        // DrawSync_nfs4(0) runs before the global word at base-4624 is zeroed. Each path copies
        // the halfword at that address into car+2184 only after its texture reads, so this reset
        // must come before those reads.
        c.A0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148211448u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        DrawSync_nfs4(c, m);
        c.At = 2148794368u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        block.WriteU32(c.At - 4624, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.At - 4624), 0);
        // This is a signed compare on the car+2236 value saved in S0. 27 or anything negative
        // takes the multi-file path. 28 or more takes the single-name branch at the end.
        c.V0 = (int)c.S0 < 28 ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, 28, c.V0, c.S0);
        if (c.V0 != 0)
        {
            // Bit 0 of the halfword at car+2240 picks the suffix global for the first name:
            // base-6572 when clear, base-6596 when set. It is tested again later to decide whether
            // a second name and a second read happen.
            c.V0 = block.ReadU16(c.S4 + 2240);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S4 + 2240), c.V0);
            uint pre1 = c.V0;
            c.V0 = c.V0 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, pre1);
            if (c.V0 == 0)
            {
                // S3 counts the names built so far. It is incremented before R3DCar_GetFileName
                // runs, but A0 is already fixed at SP+32, so the first name always lands in slot
                // 0.
                c.S3 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                c.A0 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
                c.A1 = unchecked(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                uint pre2 = c.A2;
                c.A2 = unchecked(c.A2 - 6572);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -6572, c.A2, pre2);
            }
            else
            {
                c.S3 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                c.A0 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
                c.A1 = unchecked(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                uint pre3 = c.A2;
                c.A2 = unchecked(c.A2 - 6596);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -6596, c.A2, pre3);
            }
            uint pre4 = c.S3;
            c.S3 = unchecked(c.S3 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, pre4);
            c.RA = 2148211532u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // R3DCar_GetFileName receives the destination slot in A0, the base name at SP+16 in A1
            // and a suffix global in A2. All names are built from the same base name.
            R3DCar_GetFileName__FPcN20(c, m);
            // Bit 0 of car+2240 is reloaded from memory because the call above may have changed
            // V0.
            c.V0 = block.ReadU16(c.S4 + 2240);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S4 + 2240), c.V0);
            uint pre5 = c.V0;
            c.V0 = c.V0 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, pre5);
            if (c.V0 == 0)
            {
                c.A0 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
            }
            else
            {
                c.A0 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
                // The slot address is SP+32 + S3*15, computed as (S3<<4)-S3. With S3 = 1 this is
                // 16-1 = 15, so the second name starts at SP+47 and uses the suffix at base-6568.
                c.V0 = c.S3 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 4, c.V0, c.S3);
                uint pre6 = c.V0;
                c.V0 = unchecked(pre6 - c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 19, c.V0, pre6, c.S3);
                uint pre7 = c.A0;
                c.A0 = unchecked(c.A0 + c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pre7, c.V0);
                c.A1 = unchecked(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                uint pre8 = c.A2;
                c.A2 = unchecked(c.A2 - 6568);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -6568, c.A2, pre8);
                c.RA = 2148211580u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                R3DCar_GetFileName__FPcN20(c, m);
                uint pre9 = c.S3;
                // S3 becomes 2 here, so the name chosen next goes to slot 2 instead of slot 1.
                c.S3 = unchecked(c.S3 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, pre9);
            }
            // The signed halfword at car+2112 picks the last suffix: below 8 uses base-6560, 8 or
            // more uses base-6564. This name is always written at slot S3, which is 1 or 2.
            c.V0 = (uint)(int)(short)block.ReadU16(c.S4 + 2112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S4 + 2112), c.V0);
            uint pre10 = c.V0;
            c.V0 = (int)c.V0 < 8 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 8, c.V0, pre10);
            if (c.V0 != 0)
            {
                c.A0 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
                // Worked slot: S3 = 2 gives 32-2 = 30, so the name starts at SP+62. Three 15-byte
                // names end at SP+77, just below the pointer array at SP+80.
                c.V0 = c.S3 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 4, c.V0, c.S3);
                uint pre11 = c.V0;
                c.V0 = unchecked(pre11 - c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 19, c.V0, pre11, c.S3);
                uint pre12 = c.A0;
                c.A0 = unchecked(c.A0 + c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pre12, c.V0);
                c.A1 = unchecked(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                uint pre13 = c.A2;
                c.A2 = unchecked(c.A2 - 6560);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -6560, c.A2, pre13);
            }
            else
            {
                c.A0 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
                c.V0 = c.S3 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 4, c.V0, c.S3);
                uint pre14 = c.V0;
                c.V0 = unchecked(pre14 - c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 19, c.V0, pre14, c.S3);
                uint pre15 = c.A0;
                c.A0 = unchecked(c.A0 + c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pre15, c.V0);
                c.A1 = unchecked(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                uint pre16 = c.A2;
                c.A2 = unchecked(c.A2 - 6564);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, -6564, c.A2, pre16);
            }
            // After this increment S3 is 2 when bit 0 was clear and 3 when it was set. That is the
            // name count the lookup loop uses.
            uint pre17 = c.S3;
            c.S3 = unchecked(c.S3 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, pre17);
            c.RA = 2148211664u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            R3DCar_GetFileName__FPcN20(c, m);
            if ((int)c.S3 <= 0)
            {
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                // S2 walks the pointer array at SP+80 in 4-byte steps and S1 walks the names in
                // 15-byte steps. Each name is passed to locatebig with S7 as its first argument,
                // and the V0 results are stored in order. Three names fill SP+80, SP+84 and SP+88,
                // which end before the saved S0 at SP+96.
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                c.S2 = unchecked(c.SP + 80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 29, 80, c.S2, c.SP);
                c.S1 = unchecked(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 29, 32, c.S1, c.SP);
                while (true)
                {
                    // The runtime's interrupts are polled once per iteration, before each lookup.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
                    c.A1 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2148211692u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    locatebig(c, m);
                    block.WriteU32(c.S2, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2, c.V0);
                    uint pre18 = c.S2;
                    c.S2 = unchecked(c.S2 + 4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 4, c.S2, pre18);
                    uint pre19 = c.S0;
                    c.S0 = unchecked(c.S0 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, pre19);
                    // Signed compare of the incremented index against S3. The loop breaks after
                    // exactly S3 lookups.
                    c.V0 = (int)c.S0 < (int)c.S3 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 19, c.V0, c.S0, c.S3);
                    if (c.V0 == 0) break;
                    uint pre20 = c.S1;
                    c.S1 = unchecked(c.S1 + 15);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 15, c.S1, pre20);
                }
                uint pre21 = c.S1;
                c.S1 = unchecked(c.S1 + 15);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 15, c.S1, pre21);
            }
            // The halfwords at car+2250 and car+2248 are cleared before the reads. The single-file
            // path clears both in the same way.
            block.WriteU16(c.S4 + 2250, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.S4 + 2250), 0);
            // Mode for the first read: a zero A2 stays 0, and any nonzero A2 becomes 17. The same
            // S5 value is tested again before the last read.
            if (c.S5 == 0)
            {
                block.WriteU16(c.S4 + 2248, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.S4 + 2248), 0);
            }
            else
            {
                block.WriteU16(c.S4 + 2248, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.S4 + 2248), 0);
                c.S5 = 17u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
            }
            // The first read gets the pointer located for slot 0 (the word at SP+80), the car, the
            // mode in S5 and the original A3 from S6. S3 is then set to 1, the index of the next
            // pointer to use.
            c.A1 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
            c.A2 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 21, c.A2);
            c.A3 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 22, c.A3);
            c.A0 = block.ReadU32(c.SP + 80);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.SP + 80), c.A0);
            c.S3 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
            c.RA = 2148211756u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CarIO_ReadInCarTextureData__FPcP8Car_tObjii(c, m);
            // S3, which holds 1, serves as the mask for bit 0 of car+2240. When the bit is set,
            // the pointer for slot 1 (SP+84) is read with mode 25 and S3 advances to 2.
            c.V0 = block.ReadU16(c.S4 + 2240);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S4 + 2240), c.V0);
            uint pre22 = c.V0;
            c.V0 = c.V0 & c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 19, c.V0, pre22, c.S3);
            if (c.V0 == 0)
            {
                c.S0 = unchecked(c.SP + 80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, 80, c.S0, c.SP);
            }
            else
            {
                c.S0 = unchecked(c.SP + 80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, 80, c.S0, c.SP);
                c.A0 = block.ReadU32(c.SP + 84);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.SP + 84), c.A0);
                c.A1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 25u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.A3 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 22, c.A3);
                c.S3 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                c.RA = 2148211800u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CarIO_ReadInCarTextureData__FPcP8Car_tObjii(c, m);
            }
            // Mode for the last read: 17 stays 17, and 0 becomes 145.
            if (c.S5 != 0)
            {
                c.A1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
            }
            else
            {
                c.A1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
                c.S5 = 145u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
            }
            c.A2 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 21, c.A2);
            // The pointer comes from SP+80 + S3*4, which is always the name chosen by the car+2112
            // test. Bit 0 clear gives S3 = 1, so SP+84 (slot 1). Bit 0 set gives S3 = 2, so SP+88
            // (slot 2).
            c.V0 = c.S3 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 2, c.V0, c.S3);
            uint pre23 = c.V0;
            c.V0 = unchecked(c.S0 + pre23);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, c.S0, pre23);
            c.A0 = block.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0, c.A0);
            c.A3 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 22, c.A3);
            c.RA = 2148211836u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CarIO_ReadInCarTextureData__FPcP8Car_tObjii(c, m);
            // The halfword at base-4624 was zeroed before the reads. Whatever the reads left there
            // is copied into car+2184, which the second palette copy passes as its third argument.
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = block.ReadU16(c.V0 - 4624);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.V0 - 4624), c.V0);
            c.A0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            block.WriteU16(c.S4 + 2184, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S4 + 2184), c.V0);
            c.RA = 2148211856u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // DrawSync_nfs4(0) is called again after the reads and before any palette work.
            DrawSync_nfs4(c, m);
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            // Arguments for the first palette copy are the buffer at car+2180, 0 and 1. Before the
            // call, the global word at base-4632 is set to (car+2112 & 7) + ((byte at car+2227 &
            // 2) << 2). Example: a low field of 5 with bit 1 of the byte set gives 5 + 8 = 13.
            c.A0 = block.ReadU32(c.S4 + 2180);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S4 + 2180), c.A0);
            c.V1 = block.ReadU16(c.S4 + 2112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S4 + 2112), c.V1);
            c.V0 = block.ReadU8(c.S4 + 2227);
            // This byte load is not recorded in the tracker. Register 2's shadow is invalidated
            // instead.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            uint pre24 = c.V1;
            c.V1 = c.V1 & 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 7, c.V1, pre24);
            uint pre25 = c.V0;
            c.V0 = c.V0 & 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 2, c.V0, pre25);
            uint pre26 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, pre26);
            uint pre27 = c.V1;
            c.V1 = unchecked(pre27 + c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, pre27, c.V0);
            c.At = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            block.WriteU32(c.At - 4632, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.At - 4632), c.V1);
            c.A2 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.RA = 2148211904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(c, m);
            // This sets up the second palette copy, which is made by the shared call after the
            // if/else. A0 is the buffer again, A1 is 1 and A2 is the sign-extended car+2184. The
            // global at base-4632 becomes (car+2112 & 7) + ((byte at car+2227 & 1) << 3). Example:
            // 5 with bit 0 set gives 13, and with it clear gives 5.
            c.A1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A0 = block.ReadU32(c.S4 + 2180);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S4 + 2180), c.A0);
            c.A2 = (uint)(int)(short)block.ReadU16(c.S4 + 2184);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, unchecked(c.S4 + 2184), c.A2);
            c.V1 = block.ReadU16(c.S4 + 2112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S4 + 2112), c.V1);
            c.V0 = block.ReadU8(c.S4 + 2227);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            uint pre28 = c.V1;
            c.V1 = c.V1 & 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 7, c.V1, pre28);
            uint pre29 = c.V0;
            // A1, already set to 1, also serves as the bit-0 mask here, so it has to be assigned
            // before this AND.
            c.V0 = c.V0 & c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, pre29, c.A1);
            uint pre30 = c.V0;
            c.V0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, pre30);
            uint pre31 = c.V1;
            c.V1 = unchecked(pre31 + c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, pre31, c.V0);
            c.At = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            block.WriteU32(c.At - 4632, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.At - 4632), c.V1);
        }
        else
        {
            // Single-name path: func_800E6714 is called with SP+32 and the base name at SP+16.
            // strcat then appends the global string at base-6620 to SP+32, and the combined name
            // is passed to locatebig with S7.
            c.S0 = unchecked(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, 32, c.S0, c.SP);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.A1 = unchecked(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
            c.RA = 2148211972u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            uint pre32 = c.A1;
            c.A1 = unchecked(c.A1 - 6620);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, -6620, c.A1, pre32);
            c.RA = 2148211988u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            strcat(c, m);
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
            c.A1 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148212000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            locatebig(c, m);
            // The same two halfword clears as the multi-file path. The mode becomes 128 when A2
            // was 0 and 17 otherwise.
            block.WriteU16(c.S4 + 2250, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.S4 + 2250), 0);
            if (c.S5 == 0)
            {
                block.WriteU16(c.S4 + 2248, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.S4 + 2248), 0);
                c.S5 = 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
            }
            else
            {
                block.WriteU16(c.S4 + 2248, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.S4 + 2248), 0);
                c.S5 = 17u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
            }
            // V0 still holds locatebig's result because only memory writes happen between the
            // lookup and here. Unlike the multi-file reads, the last argument is 0 rather than the
            // original A3.
            c.A0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
            c.A2 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 21, c.A2);
            c.A3 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148212044u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CarIO_ReadInCarTextureData__FPcP8Car_tObjii(c, m);
            // After the single read, car+2184 receives the halfword left at base-4624, as on the
            // other path.
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = block.ReadU16(c.V0 - 4624);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.V0 - 4624), c.V0);
            c.A0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            block.WriteU16(c.S4 + 2184, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S4 + 2184), c.V0);
            c.RA = 2148212064u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            DrawSync_nfs4(c, m);
            // Arguments for the shared palette copy are the buffer, 0 and the sign-extended
            // car+2184. Here base-4632 gets only car+2112 & 7, with no bit taken from car+2227.
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            c.A0 = block.ReadU32(c.S4 + 2180);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S4 + 2180), c.A0);
            c.V0 = block.ReadU16(c.S4 + 2112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S4 + 2112), c.V0);
            c.A2 = (uint)(int)(short)block.ReadU16(c.S4 + 2184);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, unchecked(c.S4 + 2184), c.A2);
            uint pre33 = c.V0;
            c.V0 = c.V0 & 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 7, c.V0, pre33);
            c.At = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            block.WriteU32(c.At - 4632, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.At - 4632), c.V0);
        }
        // This final palette copy is shared by both paths. It runs with A1 = 1 after the
        // multi-file reads and with A1 = 0 after the single read.
        c.RA = 2148212100u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(c, m);
        // purgememadr receives the same A1 argument that every locatebig call in this method used.
        c.A0 = c.S7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
        c.RA = 2148212108u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        purgememadr(c, m);
        // RA and S0–S7 are reloaded from the offsets they were saved at, and the 136-byte frame is
        // popped, so the caller gets its saved values back.
        c.RA = block.ReadU32(c.SP + 128);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 128), c.RA);
        c.S7 = block.ReadU32(c.SP + 124);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, unchecked(c.SP + 124), c.S7);
        c.S6 = block.ReadU32(c.SP + 120);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, unchecked(c.SP + 120), c.S6);
        c.S5 = block.ReadU32(c.SP + 116);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, unchecked(c.SP + 116), c.S5);
        c.S4 = block.ReadU32(c.SP + 112);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, unchecked(c.SP + 112), c.S4);
        c.S3 = block.ReadU32(c.SP + 108);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 108), c.S3);
        c.S2 = block.ReadU32(c.SP + 104);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 104), c.S2);
        c.S1 = block.ReadU32(c.SP + 100);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 100), c.S1);
        c.S0 = block.ReadU32(c.SP + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 96), c.S0);
        uint preEnd = c.SP;
        c.SP = unchecked(c.SP + 136);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 136, c.SP, preEnd);
    }
}
