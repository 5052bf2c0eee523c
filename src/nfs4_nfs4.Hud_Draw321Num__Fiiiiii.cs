/*
 * Draws a 5×5 dot pattern on the HUD with its top-left corner at (A0, A1), using a 32-bit mask
 * word chosen by A2 from a table in emulated memory; bit row*5+col marks a cell as lit. Cells are
 * 10 units apart horizontally and 9 vertically. When A3 is nonzero, a first pass calls
 * Flare_2DHalo for each lit cell, and Hud_BlackThinBox then frames a 56×49 area starting 3 left of
 * and 2 above the origin. A second pass calls Hud_FBuildSprite for all 25 cells, lit or not, and
 * then calls Hud_FBuildF4 on the same rectangle and Hud_GoTpage(1). Everything runs on the shared
 * CpuContext as a MIPS-style routine: arguments arrive in A0–A3, callee-saved registers are kept
 * in a 72-byte frame, and stack slots from SP+16 carry arguments beyond the fourth.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Dispatcher for hook slot 1530: a registered hook replaces the original body completely, and
    /// the original runs only when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1530)]
    public static void Hud_Draw321Num__Fiiiiii(CpuContext c, IMemory m) {
        // The slot is read on every call, so installing or clearing a hook takes effect on the
        // next draw.
        Action<CpuContext, IMemory>? __hook = __HookSlots[1530];
        if (__hook != null) { __hook(c, m); return; }
        Hud_Draw321Num__Fiiiiii_Orig(c, m);
    }

    /// <summary>
    /// Original body, reachable directly so a hook can wrap it rather than replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_Draw321Num__Fiiiiii_Orig(CpuContext c, IMemory m) {
        // The entry SP is kept in sp only so the PGXP tracker can be given the old value of the
        // stack pointer.
        var p = (PSMemory) m; uint sp = c.SP;
        c.SP = c.SP - 72u;
        // Each Pgxp.CpuTracking line mirrors the register or memory write just above it into the
        // PGXP shadow state; it never changes the emulated result.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)-72,c.SP,sp);
        p.WriteU32(c.SP + 64u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30,c.SP+64u,c.FP);
        // FP holds the x origin (A0) for the whole call, so every later position is derived from
        // it.
        c.FP = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30,4,c.FP);
        p.WriteU32(c.SP + 56u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22,c.SP+56u,c.S6);
        // S6 holds A3, which both gates the halo pass and is passed as the halo's third and fourth
        // arguments.
        c.S6 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22,7,c.S6);
        p.WriteU32(c.SP + 68u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+68u,c.RA);
        p.WriteU32(c.SP + 60u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23,c.SP+60u,c.S7);
        p.WriteU32(c.SP + 52u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21,c.SP+52u,c.S5);
        p.WriteU32(c.SP + 48u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20,c.SP+48u,c.S4);
        p.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19,c.SP+44u,c.S3);
        p.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18,c.SP+40u,c.S2);
        p.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP+36u,c.S1);
        p.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+32u,c.S0);
        // A1 (y origin) and A2 (table index) are spilled into the caller's argument area at SP+76
        // and SP+80 so they can be reloaded after the calls, which may overwrite A1 and A2.
        p.WriteU32(c.SP + 76u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5,c.SP+76u,c.A1);
        p.WriteU32(c.SP + 80u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6,c.SP+80u,c.A2);
        // The whole halo pass is skipped when A3 is zero; the box, sprites and F4 are still drawn.
        if (c.S6 != 0u) {
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18,0,c.S2);
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19,18,c.S3);
            // LUI/ADDI pair forming the table base 0x80120000 + 7580 = 0x80121D9C.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            {
                uint prev = c.V0;
                c.V0 = c.V0 + 7580u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,(short)7580,c.V0,prev);
            }
            {
                // Index scaled by 4 because each entry is one 32-bit word, so A2 = 3 reads the
                // word at 0x80121DA8.
                uint index = c.A2;
                c.V1 = c.A2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3,6,2,c.V1,index);
                uint offset = c.V1, table = c.V0;
                c.S7 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(23,3,2,c.S7,offset,table);
            }
            // S4 is the current row's y and starts at the y origin; it grows by 9 for each row.
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20,5,c.S4);
            // Outer loop over rows, with S3 counting 0 to 4.
            while (true) {
                // Polled at the top of every loop iteration so emulated interrupts keep being
                // serviced during the drawing loops.
                Interrupts.Poll(c, m);
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16,0,c.S0);
                c.S5 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21,20,c.S5);
                // S1 is the current column's x, reset to the origin for each row and advanced by
                // 10 per column.
                c.S1 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17,30,c.S1);
                // Inner loop over 5 columns. S2 is the running bit index: it goes up once between
                // columns and once more after the row, giving row*5+col.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    // The mask word is read again for every cell rather than cached, so each test
                    // sees the current contents of memory.
                    c.V1 = p.ReadU32(c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S7,c.V1);
                    {
                        uint shift = c.S2, one = c.V0;
                        // Shift amount masked to 5 bits as MIPS SLLV does; S2 never exceeds 24
                        // here.
                        c.V0 = one << ((int)shift & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,(int)shift&31,c.V0,one);
                    }
                    {
                        uint row = c.V1, mask = c.V0;
                        c.V1 = row & mask;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3,3,2,c.V1,row,mask);
                    }
                    // The value 6 is loaded before the lit test and becomes the halo's fifth
                    // argument.
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    if (c.V1 != 0u) {
                        // Fifth argument goes in the first stack slot after the 16 bytes reserved
                        // for the four register arguments.
                        p.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+16u,c.V0);
                        { uint prev = c.S1; c.A0 = c.S1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4,17,(short)4,c.A0,prev); }
                        { uint prev = c.S5; c.A1 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,21,(short)4,c.A1,prev); }
                        // Halo for cell (row 2, col 3) is drawn at (x+30+4, y+18+4) with A3 as
                        // both size arguments.
                        c.A2 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6,22,c.A2);
                        c.A3 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7,22,c.A3);
                        // RA is set to the emulated return address of this call site so the callee
                        // sees the same value it would on hardware.
                        c.RA = 2148370708u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        Flare_2DHalo__Fiiiii(c, m);
                    }
                    { uint prev = c.S1; c.S1 = c.S1 + 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17,17,(short)10,c.S1,prev); }
                    { uint prev = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,(short)1,c.S0,prev); }
                    { uint col = c.S0; c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,16,(short)5,c.V0,col); }
                    // Leaves after column 4 without the in-loop S2 step; the outer loop adds that
                    // step instead.
                    if (c.V0 == 0u) break;
                    { uint prev = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,(short)1,c.S2,prev); }
                }
                { uint prev = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,(short)1,c.S2,prev); }
                { uint prev = c.S3; c.S3 = c.S3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19,19,(short)1,c.S3,prev); }
                { uint rowIndex = c.S3; c.V0 = (uint)((int)c.S3 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,19,(short)5,c.V0,rowIndex); }
                // Stops after row 4, so exactly 25 cells and bits 0 to 24 are visited.
                if (c.V0 == 0u) break;
                { uint prev = c.S4; c.S4 = c.S4 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20,20,(short)9,c.S4,prev); }
            }
            { uint prev = c.S4; c.S4 = c.S4 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20,20,(short)9,c.S4,prev); }
        }
        { uint prev = c.FP; c.A0 = c.FP - 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4,30,(short)-3,c.A0,prev); }
        // Box arguments: (x-3, y-2, 56, 49), with y reloaded from SP+76 because A1 was overwritten
        // by the halo calls.
        c.A2 = 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2);
        c.T0 = p.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+76u,c.T0);
        c.A3 = 49u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7,c.A3);
        { uint prev = c.T0; c.A1 = c.T0 - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,8,(short)-2,c.A1,prev); }
        c.RA = 2148370768u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        // Called whether or not the halo pass ran.
        Hud_BlackThinBox__Fiiii(c, m);
        // Second pass restarts the bit index and row counter at zero and rebuilds the mask word
        // address from the saved A2.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18,0,c.S2);
        c.S3 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19,18,c.S3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        { uint prev = c.V0; c.V0 = c.V0 + 7580u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,(short)7580,c.V0,prev); }
        c.T0 = p.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+80u,c.T0);
        // S4 again tracks the row's y, starting at the saved y origin.
        c.S4 = p.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20,c.SP+76u,c.S4);
        {
            uint index = c.T0;
            c.V1 = c.T0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,8,2,c.V1,index);
            uint offset = c.V1, table = c.V0;
            c.S6 = offset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(22,3,2,c.S6,offset,table);
        }
        // Sprite pass over all 5 rows. Here S2 goes up only inside the inner loop, once per cell,
        // which again gives bit row*5+col.
        while (true) {
            Interrupts.Poll(c, m);
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,0,c.S0);
            { uint prev = c.S4; c.S5 = c.S4 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21,20,(short)1,c.S5,prev); }
            // The first column's x+1 is set up before the inner loop; later columns get S1+1 at
            // the bottom of the loop, after S1 has already moved by 10.
            c.S1 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17,30,c.S1);
            { uint prev = c.S1; c.A1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,17,(short)1,c.A1,prev); }
            // For cell (row, col) the sprite gets A1 = x+1+10*col and A2 = y+1+9*row.
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6,21,c.A2);
                // A3 = 0x800000 | 0x8080 = 0x808080, the same for every cell.
                c.A3 = 8388608u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7,c.A3);
                {
                    uint prev = c.A3;
                    // ORI zero-extends its 16-bit immediate, so 32896 adds only bits 15 and 7.
                    c.A3 = c.A3 | 32896u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7,7,(ushort)32896,c.A3,prev);
                }
                { uint prev = c.S1; c.S1 = c.S1 + 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17,17,(short)10,c.S1,prev); }
                { uint prev = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,(short)1,c.S0,prev); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                {
                    // The mask bit is computed from S2 before S2 is advanced, so it tests the
                    // current cell's bit.
                    uint shift = c.S2, one = c.V0;
                    c.V0 = one << ((int)shift & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,(int)shift&31,c.V0,one);
                }
                c.V1 = p.ReadU32(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S6,c.V1);
                { uint prev = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,(short)1,c.S2,prev); }
                // Fifth sprite argument is 0 for every cell.
                p.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.SP+16u,0u);
                {
                    uint row = c.V1, mask = c.V0;
                    c.V1 = row & mask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3,3,2,c.V1,row,mask);
                }
                { uint zero = 0u, bit = c.V1; c.V1 = (uint)(zero<bit?1:0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(3,0,3,c.V1,zero,bit); }
                {
                    // The SLTU above turned the masked bit into 0 or 1, so A0 is 60 for an unlit
                    // cell and 61 for a lit one.
                    uint lit = c.V1;
                    c.A0 = c.V1 | 60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4,3,(ushort)60,c.A0,lit);
                }
                c.RA = 2148370872u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                // Called for every cell, lit or not; only A0 differs.
                Hud_FBuildSprite__FiiiUli(c, m);
                { uint col = c.S0; c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,16,(short)5,c.V0,col); }
                // Signed compare of the column count against 5 ends the row after five sprites.
                if (c.V0 == 0u) break;
                { uint prev = c.S1; c.A1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,17,(short)1,c.A1,prev); }
            }
            { uint prev = c.S1; c.A1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,17,(short)1,c.A1,prev); }
            { uint prev = c.S3; c.S3 = c.S3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19,19,(short)1,c.S3,prev); }
            { uint rowIndex = c.S3; c.V0 = (uint)((int)c.S3 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,19,(short)5,c.V0,rowIndex); }
            // Ends after the fifth row, so 25 sprites in all.
            if (c.V0 == 0u) break;
            { uint prev = c.S4; c.S4 = c.S4 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20,20,(short)9,c.S4,prev); }
        }
        { uint prev = c.S4; c.S4 = c.S4 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20,20,(short)9,c.S4,prev); }
        // F4 arguments: A0 = 0, A1 = x-3, A2 = y-2, A3 = 56, then 49, 0, 0 and 0 in the stack
        // slots from SP+16 to SP+28, matching the box rectangle.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4,0,c.A0);
        { uint prev = c.FP; c.A1 = c.FP - 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,30,(short)-3,c.A1,prev); }
        c.A3 = 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7,c.A3);
        c.T0 = p.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.SP+76u,c.T0);
        // y is reloaded from SP+76 because the sprite calls may have overwritten the argument
        // registers.
        c.V0 = 49u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        p.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+16u,c.V0);
        p.WriteU32(c.SP + 20u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.SP+20u,0u);
        p.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.SP+24u,0u);
        p.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.SP+28u,0u);
        { uint prev = c.T0; c.A2 = c.T0 - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6,8,(short)-2,c.A2,prev); }
        c.RA = 2148370944u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        // Called after all 25 sprites have been built.
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        // Hud_GoTpage is called last with 1.
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
        c.RA = 2148370952u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        // The halo, box, sprite and F4 calls all come before this one.
        Hud_GoTpage__Fi(c, m);
        // Epilogue restores RA, FP and S0–S7 from the frame and pops the 72 bytes, so the caller
        // gets back its callee-saved registers unchanged.
        c.RA = p.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+68u,c.RA);
        c.FP = p.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30,c.SP+64u,c.FP);
        c.S7 = p.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23,c.SP+60u,c.S7);
        c.S6 = p.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22,c.SP+56u,c.S6);
        c.S5 = p.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21,c.SP+52u,c.S5);
        c.S4 = p.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20,c.SP+48u,c.S4);
        c.S3 = p.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19,c.SP+44u,c.S3);
        c.S2 = p.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.SP+40u,c.S2);
        c.S1 = p.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+36u,c.S1);
        c.S0 = p.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+32u,c.S0);
        { uint prev = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)72,c.SP,prev); }
        // No value is left in V0 for the caller; V0 still holds whatever the last call left there.
        return;
    }

    /// <summary>
    /// Dispatcher for hook slot 1531, following the same pattern as slot 1530.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1531)]
    public static void Hud_Render321Go__Fv(CpuContext c, IMemory m) {
        // A non-null hook runs in place of Hud_Render321Go__Fv_Orig; otherwise the original is
        // called.
        Action<CpuContext, IMemory>? __hook = __HookSlots[1531];
        if (__hook != null) { __hook(c, m); return; }
        Hud_Render321Go__Fv_Orig(c, m);
    }
}
