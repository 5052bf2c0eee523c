/*
 * Loads a fixed series of textures through Texture_LoadPmx into consecutive 16-byte records of one
 * table in emulated memory, and publishes pointers to those records in global words and in small
 * pointer arrays. It first formats a name into a stack buffer with sprintf, picking the format
 * from a control word, and opens it with func_800E63D4. The handle that call returns stays in S6
 * and is the first argument of nearly every load, and purgememadr receives it at the end. Register
 * S5 is the running slot index: a load into slot S5 writes the record at table base + S5*16 and
 * bumps S5, so slots fill in call order. Words read from emulated memory decide which optional
 * groups load, which records get ChangeTPage, and whether a final loop loads eight records and
 * clones each with Texture_CloneUVPmx into the next slot. All values travel in CpuContext
 * registers and IMemory under the MIPS calling convention, and every register write is mirrored to
 * PgxpCpu while tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GenericPMX_LoadTexture__Fv_Orig(CpuContext c, IMemory m) {
        // The cast requires the IMemory instance to be a PSMemory; any other implementation makes
        // this line throw InvalidCastException before anything is touched.
        var b = (PSMemory)m;
        // The pre-update SP is kept only so the PGXP tracker can be told both the old and the new
        // value of register 29.
        uint __spBack = c.SP;
        // The 336-byte frame holds outgoing stack arguments at SP+16..SP+28, a name buffer at
        // SP+32, a second buffer at SP+288, and the ten saved registers at SP+296..SP+332; the
        // epilogue adds exactly 336 back, so both numbers must change together.
        c.SP = c.SP - 336u;
        // Every register or memory write is followed by a matching PgxpCpu call guarded by
        // Pgxp.CpuTracking, passing MIPS register numbers (29 is SP, 31 is RA, 16 to 23 are S0 to
        // S7). Any new register write must get a matching tracker call, or the tracker falls out
        // of step with the context.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-336, c.SP, __spBack);
        // S5 is saved first because the branch just below overwrites it with the slot counter; the
        // other callee-saved registers are stored a few lines later, before any of them is
        // changed.
        b.WriteU32(c.SP + 316u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 316u, c.S5);
        // V0 gets a base constant, and nearly every table, array and flag word used below is this
        // base plus an offset. A0 becomes base+17572, a control block whose words at +12, +60, +72
        // and +84 steer the choices made in this function.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __a3Back = c.V0;
        c.A0 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)17572, c.A0, __a3Back);
        // RA, FP and S7 down to S0 are saved at fixed offsets and restored from the same offsets
        // at the end; S0 to S7 and FP hold values that must survive the many calls made below.
        b.WriteU32(c.SP + 332u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 332u, c.RA);
        b.WriteU32(c.SP + 328u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 328u, c.FP);
        b.WriteU32(c.SP + 324u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 324u, c.S7);
        b.WriteU32(c.SP + 320u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 320u, c.S6);
        b.WriteU32(c.SP + 312u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 312u, c.S4);
        b.WriteU32(c.SP + 308u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 308u, c.S3);
        b.WriteU32(c.SP + 304u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 304u, c.S2);
        b.WriteU32(c.SP + 300u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 300u, c.S1);
        b.WriteU32(c.SP + 296u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 296u, c.S0);
        // The word at control block +60 is read here and again near the end, where its full value
        // becomes the sprintf argument for the second buffer.
        c.V0 = b.ReadU32(c.A0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 60u, c.V0);
        c.V1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint __swclond = c.V0;
        // Only the low four bits are compared: for example, 36 & 15 = 4 takes the else branch
        // below, while 35 & 15 = 3 takes the first branch.
        c.V0 = c.V0 & 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, __swclond);
        // All three paths set S5 = 0, A0 = SP+32 and A2 = the word at base+30596; they differ only
        // in the format address put in A1 (+26456 here, +26444 or +26432 in the else paths), so
        // only the name produced by the sprintf below changes.
        if (c.V0 != c.V1) {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            uint __addiuBack26456 = c.SP;
            c.A0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __addiuBack26456);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at base+30596 is the single argument to the first sprintf, whichever format
            // is picked.
            c.A2 = b.ReadU32(c.V0 + 30596u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30596u, c.A2);
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __loBack26456 = c.A1;
            c.A1 = c.A1 + 26456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)26456, c.A1, __loBack26456);
        } else {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            // When the low nibble is 4, the word at control block +72 chooses between the
            // remaining two formats: zero picks the +26444 format, anything else the +26432 one.
            c.V0 = b.ReadU32(c.A0 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 72u, c.V0);
            if (c.V0 == 0u) {
                uint __swNonclobberWithSource = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __swNonclobberWithSource);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = b.ReadU32(c.V0 + 30596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30596u, c.A2);
                c.A1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __callerDeadRd27 = c.A1;
                c.A1 = c.A1 + 26444u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)26444, c.A1, __callerDeadRd27);
            } else {
                uint __addiu529Back = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __addiu529Back);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = b.ReadU32(c.V0 + 30596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30596u, c.A2);
                c.A1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __outOfLine09Reg = c.A1;
                c.A1 = c.A1 + 26432u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)26432, c.A1, __outOfLine09Reg);
            }
        }
        // S7 starts at zero because it serves twice in the first loop, as the start value copied
        // into S2 and as the value ORed with 64 to form the third load argument.
        c.S7 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        // Each call is preceded by loading RA with the emulated return address of that call site,
        // so RA matches what a real jump-and-link would leave for the callee.
        c.RA = 2148122400u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // sprintf writes the chosen name into the 256-byte region starting at SP+32 (it ends at
        // SP+288, where the second buffer begins), using A1 as format and A2 as its argument.
        sprintf(c, m);
        uint __a5Back = c.SP;
        // func_800E63D4 receives the formatted name and 0; its V0 result is kept in S6, a
        // callee-saved register, so it survives every later call.
        c.A0 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __a5Back);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2148122412u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800E63D4(c, m);
        // S6 is the first argument of every Texture_LoadPmx call except the optional one further
        // down, and it is handed to purgememadr last, so any new load that uses this handle must
        // come before that final call.
        c.S6 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
        c.RA = 2148122420u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Texture_ResetPaletteSharing runs once, before the first texture load.
        Texture_ResetPaletteSharing__Fv(c, m);
        // Loop setup: S2 counts 0 to 9, S4 is the record table at base+16012, S3 holds -1 for two
        // stack arguments, and S1 walks a pointer array at base+15844.
        c.S2 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 23, c.S2);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __negBackup = c.V0;
        c.S4 = c.V0 + 16012u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)16012, c.S4, __negBackup);
        c.S3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __addi24on2000 = c.V0;
        c.S1 = c.V0 + 15844u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)15844, c.S1, __addi24on2000);
        // Interrupts.Poll runs at the top of each pass, before the bound test, so it is called one
        // more time than the body runs: eleven times for these ten iterations.
        while (true) {
            Interrupts.Poll(c, m);
            // The bound test is signed; S2 starts at 0, so the body runs for S2 = 0..9 and the
            // loop exits when S2 reaches 10.
            c.V0 = (uint)((int)c.S2 < 10 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)10, c.V0, c.S2);
            if (c.V0 == 0u) {
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                break;
            }
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __nomache1Back = c.SP;
            // Each pass formats a fresh name into SP+32 with the loop index S2 as argument, then
            // passes that same buffer as the name to the loader.
            c.A0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __nomache1Back);
            uint __nomache1Back108 = c.A1;
            c.A1 = c.A1 - 7196u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7196, c.A1, __nomache1Back108);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 2148122472u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            uint __sllBackup = c.S5;
            // The record address is S5*16 plus the table base: with S5 = 3 it is base+16012+48 =
            // base+16060. S5 is bumped at once, so each pass takes the next slot; here S5 runs
            // from 0 to 9.
            c.S0 = c.S5 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllBackup);
            uint __addiu692Back = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiu692Back);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint __jumpTableAddend = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __jumpTableAddend);
            uint __swzeror = c.S7;
            // With S7 still zero, A2 = 0 | 64 = 64, the same third argument the later fixed loads
            // pass directly.
            c.A2 = c.S7 | 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 23, (ushort)64, c.A2, __swzeror);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // Arguments beyond A0..A3 go on the stack at SP+16..SP+28 under the MIPS convention:
            // here 160, -1, -1, and last the destination record pointer in S0.
            c.T0 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint __a371No24 = c.S0;
            c.S0 = __a371No24 + c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, __a371No24, c.S4);
            b.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
            b.WriteU32(c.SP + 20u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20u, c.S3);
            b.WriteU32(c.SP + 24u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 24u, c.S3);
            b.WriteU32(c.SP + 28u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            c.RA = 2148122524u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            // After the load, the record pointer goes into the next word of the base+15844 array
            // and S1 moves 4 bytes on, so entry i holds slot i and after ten passes the array
            // spans base+15844..base+15880.
            b.WriteU32(c.S1, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
            uint __lwDestDisambigBackup = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __lwDestDisambigBackup);
            uint __addiuBackup553 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, __addiuBackup553);
        }
        uint __sllwonmt = c.S5;
        // After the loop S5 is 10. The fixed-name loads that follow take slots 10 to 14, with
        // names at consecutive 8-byte steps below the second base (offsets -7188, -7180, -7172,
        // -7164, -7156).
        c.S1 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __sllwonmt);
        uint __addiu001Back = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiu001Back);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __decc = c.A1;
        c.A1 = c.A1 - 7188u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7188, c.A1, __decc);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        // The roles of S4 and S7 change here: S4 now holds -1 for the stack arguments, and S7
        // holds the record table base for all remaining fixed loads.
        c.S4 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __outofline11reg = c.V0;
        c.S7 = c.V0 + 16012u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)16012, c.S7, __outofline11reg);
        uint __ffsr2 = c.S1;
        // For slot 10 this gives base+16012+160 = base+16172 as the destination record.
        c.S1 = __ffsr2 + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 23, c.S1, __ffsr2, c.S7);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.RA = 2148122608u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __cse022 = c.S5;
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __cse022);
        uint __addiu08a0 = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiu08a0);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __sllonnone = c.A1;
        c.A1 = c.A1 - 7180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7180, c.A1, __sllonnone);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __a320r = c.S0;
        c.S0 = __a320r + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __a320r, c.S7);
        // Pointer stores trail one load behind: slot 10's pointer is written to GP+3196 only after
        // slot 10's load has returned, while the next call's arguments are being set up.
        b.WriteU32(c.GP + 3196u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 3196u, c.S1);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148122668u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __sllnodelayInconA = c.S5;
        c.S1 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __sllnodelayInconA);
        uint __addiuUniqueValueBackA = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiuUniqueValueBackA);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __xorw = c.A1;
        c.A1 = c.A1 - 7172u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7172, c.A1, __xorw);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __a371C = c.S1;
        c.S1 = __a371C + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 23, c.S1, __a371C, c.S7);
        // Slot 11's record pointer goes to GP+3192, so the five globals are not in slot order
        // (3196, 3192, 3200, 3208, 3212 for slots 10 to 14).
        b.WriteU32(c.GP + 3192u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3192u, c.S0);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.RA = 2148122728u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __sllf552 = c.S5;
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllf552);
        uint __addifb4Back = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addifb4Back);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __schedNoCopy = c.A1;
        c.A1 = c.A1 - 7164u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7164, c.A1, __schedNoCopy);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __subdd2 = c.S0;
        c.S0 = __subdd2 + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __subdd2, c.S7);
        // Slot 12's record pointer goes to GP+3200.
        b.WriteU32(c.GP + 3200u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 3200u, c.S1);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148122788u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        // S5 is not bumped for slot 14: the next increment sits inside both arms of the branch at
        // the end of this group, so either path finishes it before taking another slot.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __outOfLine1dReg = c.A1;
        c.A1 = c.A1 - 7156u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7156, c.A1, __outOfLine1dReg);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        // Slot 13's pointer must reach GP+3208 before the ChangeTPage calls below, which read it
        // back from there.
        b.WriteU32(c.GP + 3208u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3208u, c.S0);
        uint __outofline1Reg = c.S5;
        // S0 = 14*16 + table base, the destination of the slot-14 load.
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __outofline1Reg);
        uint __a333Reg = c.S0;
        c.S0 = __a333Reg + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __a333Reg, c.S7);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148122844u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        // The two ChangeTPage calls take the address of byte 6 inside the slot-13 and slot-14
        // records, both with 2 as the second argument; they reread the pointers from GP+3208 and
        // GP+3212, so both stores must come first.
        c.A0 = b.ReadU32(c.GP + 3208u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3208u, c.A0);
        c.A1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Slot 14's pointer is stored here, after its load and before the ChangeTPage call that
        // reads it.
        b.WriteU32(c.GP + 3212u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3212u, c.S0);
        uint __re999 = c.A0;
        c.A0 = c.A0 + 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __re999);
        c.RA = 2148122864u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ChangeTPage__FPUsi(c, m);
        c.A0 = b.ReadU32(c.GP + 3212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3212u, c.A0);
        c.A1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint __a3514no00 = c.A0;
        c.A0 = c.A0 + 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __a3514no00);
        c.RA = 2148122880u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ChangeTPage__FPUsi(c, m);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at base+17644 decides whether slots 15 to 17 are loaded: zero only completes
        // the pending increment (S5 = 15), nonzero loads three records and leaves S5 at 18.
        c.V0 = b.ReadU32(c.V0 + 17644u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17644u, c.V0);
        if (c.V0 == 0u) {
            uint __substSeen01Back = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __substSeen01Back);
        } else {
            uint __a025Back = c.S5;
            // The first increment finishes slot 14; S0 then takes slot 15 and S5 moves to 16.
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __a025Back);
            uint __nomips2i7Back = c.S5;
            c.S0 = c.S5 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __nomips2i7Back);
            uint __rmoper51Back = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __rmoper51Back);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __stcasDisambigBackup = c.A1;
            c.A1 = c.A1 - 7148u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7148, c.A1, __stcasDisambigBackup);
            c.A2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.T0 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint __a389r = c.S0;
            c.S0 = __a389r + c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __a389r, c.S7);
            b.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
            b.WriteU32(c.SP + 20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
            b.WriteU32(c.SP + 24u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
            b.WriteU32(c.SP + 28u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            c.RA = 2148122956u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            uint __bcond550 = c.S5;
            // S2 holds slot 16's address while S0 still holds slot 15's, whose pointer is stored
            // only after slot 16's arguments are ready.
            c.S2 = c.S5 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 21, 4, c.S2, __bcond550);
            uint __so015Back = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __so015Back);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __we093 = c.A1;
            c.A1 = c.A1 - 7140u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7140, c.A1, __we093);
            c.A2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // S3 is set to the upper base so that base+15924 can serve as a three-word array for
            // slots 15, 16 and 17.
            c.S3 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            c.T0 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint __a375No01 = c.S2;
            c.S2 = __a375No01 + c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 23, c.S2, __a375No01, c.S7);
            // Slot 15's pointer goes to base+15924.
            b.WriteU32(c.S3 + 15924u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 15924u, c.S0);
            b.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
            b.WriteU32(c.SP + 20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
            b.WriteU32(c.SP + 24u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
            b.WriteU32(c.SP + 28u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 28u, c.S2);
            c.RA = 2148123020u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            uint __nociu1599 = c.S5;
            c.S0 = c.S5 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __nociu1599);
            uint __a354Back = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __a354Back);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __negbf = c.A1;
            c.A1 = c.A1 - 7132u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7132, c.A1, __negbf);
            c.A2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            uint __a025i8j = c.S3;
            // S1 = base+15924 is the array head; slots 16 and 17 are stored at +4 and +8.
            c.S1 = c.S3 + 15924u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, (short)15924, c.S1, __a025i8j);
            c.T0 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint __fff45Back = c.S0;
            c.S0 = __fff45Back + c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __fff45Back, c.S7);
            b.WriteU32(c.S1 + 4u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 4u, c.S2);
            b.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
            b.WriteU32(c.SP + 20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
            b.WriteU32(c.SP + 24u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
            b.WriteU32(c.SP + 28u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            c.RA = 2148123084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            // ChangeTPage is applied to byte 6 of each of the three records, this time with 1 as
            // the second argument; the third pointer is stored at +8 first, because the last of
            // these calls reads it back.
            c.A0 = b.ReadU32(c.S3 + 15924u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 15924u, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            b.WriteU32(c.S1 + 8u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 8u, c.S0);
            uint __objdumpComment60 = c.A0;
            c.A0 = c.A0 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __objdumpComment60);
            c.RA = 2148123104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ChangeTPage__FPUsi(c, m);
            c.A0 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint __cae22aSwap = c.A0;
            c.A0 = c.A0 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __cae22aSwap);
            c.RA = 2148123120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ChangeTPage__FPUsi(c, m);
            c.A0 = b.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint __a0Back3136 = c.A0;
            c.A0 = c.A0 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __a0Back3136);
            c.RA = 2148123136u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ChangeTPage__FPUsi(c, m);
        }
        uint __bgezal68Reg = c.S5;
        // Let X be S5 here, 15 or 18 depending on the word at base+17644. The next nine fixed
        // loads take slots X to X+8 with names at -7124 down to -7060, stepping 8 bytes each.
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __bgezal68Reg);
        uint __ourMspseudoop = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __ourMspseudoop);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __expression023Back = c.A1;
        c.A1 = c.A1 - 7124u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7124, c.A1, __expression023Back);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __a070Back = c.S0;
        c.S0 = __a070Back + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __a070Back, c.S7);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148123192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __outofline1fReg = c.S5;
        c.S1 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __outofline1fReg);
        uint __oderBackA = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __oderBackA);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __ori048 = c.A1;
        c.A1 = c.A1 - 7116u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7116, c.A1, __ori048);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __subInnerLab = c.S1;
        c.S1 = __subInnerLab + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 23, c.S1, __subInnerLab, c.S7);
        // Slot X's pointer goes to GP+3216; the following stores fill GP+3220 to GP+3248 with
        // slots X+1 to X+8, each lagging its load by one step.
        b.WriteU32(c.GP + 3216u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3216u, c.S0);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.RA = 2148123252u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __ninsscalled = c.S5;
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __ninsscalled);
        uint __addiu9fc1Back = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiu9fc1Back);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __regularOrSyntheticReloc = c.A1;
        c.A1 = c.A1 - 7108u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7108, c.A1, __regularOrSyntheticReloc);
        // For slots X+2, X+3, X+6, X+7 and X+8 the loader gets A2 = 0, A3 = -1 and a first stack
        // argument of -1 instead of 160; the other slots in this run pass 64, 0 and 160.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        uint __a4osolv = c.S0;
        c.S0 = __a4osolv + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __a4osolv, c.S7);
        // Slot X+1's pointer goes to GP+3220.
        b.WriteU32(c.GP + 3220u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 3220u, c.S1);
        // All three leading stack words are -1 in this variant; only SP+28 carries the record
        // pointer.
        b.WriteU32(c.SP + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148123308u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __subqf33 = c.S5;
        c.S1 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __subqf33);
        uint __oldblrBack = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __oldblrBack);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __a008add = c.A1;
        c.A1 = c.A1 - 7100u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7100, c.A1, __a008add);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        uint __moveprevbyte = c.S1;
        c.S1 = __moveprevbyte + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 23, c.S1, __moveprevbyte, c.S7);
        // Slot X+2's pointer goes to GP+3224.
        b.WriteU32(c.GP + 3224u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3224u, c.S0);
        b.WriteU32(c.SP + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.RA = 2148123364u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __sllneg61 = c.S5;
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllneg61);
        uint __objdumponaleR3208Reg = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __objdumponaleR3208Reg);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __xorDisambigBackup = c.A1;
        c.A1 = c.A1 - 7092u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7092, c.A1, __xorDisambigBackup);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __quickcd = c.S0;
        c.S0 = __quickcd + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __quickcd, c.S7);
        // Slot X+3's pointer goes to GP+3228.
        b.WriteU32(c.GP + 3228u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 3228u, c.S1);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148123424u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __ributesFailed054 = c.S5;
        c.S1 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __ributesFailed054);
        uint __sllutospec = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __sllutospec);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __subiu = c.A1;
        c.A1 = c.A1 - 7084u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7084, c.A1, __subiu);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint __not_used = c.S1;
        c.S1 = __not_used + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 23, c.S1, __not_used, c.S7);
        // Slot X+4's pointer goes to GP+3232.
        b.WriteU32(c.GP + 3232u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3232u, c.S0);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.RA = 2148123484u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __traurigefreiheit = c.S5;
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __traurigefreiheit);
        uint __re972Swap = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __re972Swap);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __a3euro = c.A1;
        c.A1 = c.A1 - 7076u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7076, c.A1, __a3euro);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        uint __addedjr = c.S0;
        c.S0 = __addedjr + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __addedjr, c.S7);
        // Slot X+5's pointer goes to GP+3236.
        b.WriteU32(c.GP + 3236u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 3236u, c.S1);
        b.WriteU32(c.SP + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148123540u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __fill27MatchingComment = c.S5;
        c.S1 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __fill27MatchingComment);
        uint __compositionPhase = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __compositionPhase);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint _movemp = c.A1;
        c.A1 = c.A1 - 7068u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7068, c.A1, _movemp);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        uint __forzero = c.S1;
        c.S1 = __forzero + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 23, c.S1, __forzero, c.S7);
        // Slot X+6's pointer goes to GP+3240.
        b.WriteU32(c.GP + 3240u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3240u, c.S0);
        b.WriteU32(c.SP + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.RA = 2148123596u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        uint __sllBack7060 = c.S5;
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllBack7060);
        uint __addiuBack7060 = c.S5;
        c.S5 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiuBack7060);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint __a1Back7060 = c.A1;
        c.A1 = c.A1 - 7060u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7060, c.A1, __a1Back7060);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        uint __addBack7060 = c.S0;
        c.S0 = __addBack7060 + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, __addBack7060, c.S7);
        // Slot X+7's pointer goes to GP+3244.
        b.WriteU32(c.GP + 3244u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 3244u, c.S1);
        b.WriteU32(c.SP + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
        b.WriteU32(c.SP + 20u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20u, c.S4);
        b.WriteU32(c.SP + 24u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 24u, c.S4);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148123652u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        // Second loop setup: S2 counts 0 to 5, S4 takes the table base from S7, S3 is -1 for the
        // stack arguments, and S1 walks a six-word pointer array at base+15884.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.S4 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 23, c.S4);
        c.S3 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __rdInstrNoFwdBackup = c.V0;
        c.S1 = c.V0 + 15884u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)15884, c.S1, __rdInstrNoFwdBackup);
        // Slot X+8's pointer goes to GP+3248 before the loop reuses S0.
        b.WriteU32(c.GP + 3248u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3248u, c.S0);
        while (true) {
            Interrupts.Poll(c, m);
            // Signed bound of 6, so the body runs for S2 = 0..5 and fills base+15884..base+15904.
            // For X = 15 the loop takes slots 24 to 29 and leaves S5 at 30.
            c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)6, c.V0, c.S2);
            if (c.V0 == 0u) {
                uint __addiuff8dBack = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __addiuff8dBack);
                break;
            }
            uint __subifd462Back = c.SP;
            c.A0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __subifd462Back);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint __addsr2598Back = c.A1;
            c.A1 = c.A1 - 7052u;
            // The format for these names sits at -7052 from the second base, and the loop index S2
            // is its argument, as in the first loop.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7052, c.A1, __addsr2598Back);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 2148123704u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            uint __cse007 = c.S5;
            c.S0 = c.S5 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __cse007);
            uint __allocatedRGBInitBackup = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __allocatedRGBInitBackup);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint __stBackup = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __stBackup);
            c.A2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.T0 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint __a012x2Back = c.S0;
            // The record address uses S4, which now holds the table base, instead of S7.
            c.S0 = __a012x2Back + c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, __a012x2Back, c.S4);
            b.WriteU32(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
            b.WriteU32(c.SP + 20u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20u, c.S3);
            b.WriteU32(c.SP + 24u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 24u, c.S3);
            b.WriteU32(c.SP + 28u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            c.RA = 2148123756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            // Each loaded record's pointer goes into the next array word, and S1 advances by 4.
            b.WriteU32(c.S1, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
            uint __objdumpEmittedComment57 = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __objdumpEmittedComment57);
            uint __addiuS2Back = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, __addiuS2Back);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __a1Base17572 = c.V0;
        // A1 points at the same control block that was read at the start; the words at +84, +12
        // and +60 gate an optional extra load.
        c.A1 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)17572, c.A1, __a1Base17572);
        c.V0 = b.ReadU32(c.A1 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 84u, c.V0);
        // The flag records whether GP+3252 received a record pointer; every path that does not
        // load clears that word to zero after the branch.
        bool __pmxLoaded = false;
        // A nonzero word at +84 skips the optional load entirely.
        if (c.V0 != 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V0 = 1 serves as the comparison value: when the word at +12 equals 1, only S0 is set
            // and no load happens.
            c.V1 = b.ReadU32(c.A1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12u, c.V1);
            if (c.V1 == c.V0) {
                uint __sp288Back = c.SP;
                c.S0 = c.SP + 288u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)288, c.S0, __sp288Back);
            } else {
                uint __sp288Alt = c.SP;
                // SP+288 is a second name buffer, separate from SP+32, filled using the full word
                // at control block +60 as the sprintf argument.
                c.S0 = c.SP + 288u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)288, c.S0, __sp288Alt);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A2 = b.ReadU32(c.A1 + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 60u, c.A2);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __subnone = c.A1;
                c.A1 = c.A1 - 7044u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7044, c.A1, __subnone);
                c.RA = 2148123832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The format for this second name is at -7044 from the second base.
                sprintf(c, m);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2148123844u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800EBACC gets the handle in S6 and the second name. A zero result means no
                // load. A nonzero result is passed on as the name argument of the load.
                func_800EBACC(c, m);
                if (c.V0 == 0u) {
                    uint __s5SllBack = c.S5;
                    // On a zero result the slot address is computed but S5 is not bumped, so the
                    // next load reuses the same slot.
                    c.S0 = c.S5 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __s5SllBack);
                } else {
                    uint __sllBackLoaded = c.S5;
                    c.S0 = c.S5 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllBackLoaded);
                    uint __addiuBackLoaded = c.S5;
                    c.S5 = c.S5 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __addiuBackLoaded);
                    // This load passes 0 as the first argument instead of the S6 handle, and A3
                    // copies that zero.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    c.T0 = 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The two -1 stack arguments are written from V0 before V0 is reused for the
                    // table base.
                    b.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    b.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __notRealIncludesBackup = c.V0;
                    // V0 becomes the table base for this one address computation; the result S0 is
                    // slot S5's record.
                    c.V0 = c.V0 + 16012u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16012, c.V0, __notRealIncludesBackup);
                    uint __addjddof = c.S0;
                    c.S0 = __addjddof + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __addjddof, c.V0);
                    b.WriteU32(c.SP + 16u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                    b.WriteU32(c.SP + 28u, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
                    c.RA = 2148123912u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                    // The optionally loaded record's pointer goes to GP+3252.
                    b.WriteU32(c.GP + 3252u, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3252u, c.S0);
                    __pmxLoaded = true;
                }
            }
        }
        if (!__pmxLoaded) {
            // In each of the three paths with no optional load, GP+3252 is set to zero, so readers
            // see either a record pointer or zero.
            b.WriteU32(c.GP + 3252u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3252u, 0u);
        }
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint _funcDocSize = c.A1;
        // A fixed name at -7036 is loaded into slot S5, which is X+15, or X+16 when the optional
        // load ran.
        c.A1 = c.A1 - 7036u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7036, c.A1, _funcDocSize);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.T0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint __mingp = c.S5;
        // S5 is not bumped for this slot; each arm of the branch below does that increment first.
        c.S0 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __mingp);
        b.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        b.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __MCWriteD65Reg = c.V0;
        // S1 takes the table base; the else branch copies it into FP for the clone loop.
        c.S1 = c.V0 + 16012u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)16012, c.S1, __MCWriteD65Reg);
        uint __tokenshortsubr = c.S0;
        c.S0 = __tokenshortsubr + c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, __tokenshortsubr, c.S1);
        b.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        b.WriteU32(c.SP + 28u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
        c.RA = 2148123992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The same word at base+17644 that chose the earlier three-slot group now chooses between
        // the flag-driven groups (zero) and the eight-pass clone loop (nonzero).
        c.V0 = b.ReadU32(c.V0 + 17644u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17644u, c.V0);
        // This slot's pointer goes to GP+3256 regardless of which branch follows.
        b.WriteU32(c.GP + 3256u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3256u, c.S0);
        if (c.V0 == 0u) {
            uint __posW21r2Back = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __posW21r2Back);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __postAlignBackup = c.V0;
            // S1 now points at a block under a different base constant; bits 8 and 4 of its word
            // at +92 each enable one load group. A value of 12 enables both, 8 only the single
            // load, 4 only the group of three.
            c.S1 = c.V0 + 17772u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)17772, c.S1, __postAlignBackup);
            c.V0 = b.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            uint __not_aModeBackup = c.V0;
            c.V0 = c.V0 & 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8, c.V0, __not_aModeBackup);
            if (c.V0 == 0u) {
                uint __useMcNSETSWOR1k6Back = c.S5;
                c.S0 = c.S5 << 4;
                // With bit 8 clear the slot address is computed but no slot is taken.
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __useMcNSETSWOR1k6Back);
            } else {
                uint __a015pre73Back = c.S5;
                // With bit 8 set, one record is loaded from the -7020 name into slot S5 and S5 is
                // bumped.
                c.S0 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __a015pre73Back);
                uint __t0RightFRBackup = c.S5;
                c.S5 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __t0RightFRBackup);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __isLowUA2 = c.A1;
                c.A1 = c.A1 - 7020u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7020, c.A1, __isLowUA2);
                c.A2 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.T0 = 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                b.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint __genesis2char_u16ar2Back = c.V0;
                c.V0 = c.V0 + 16012u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16012, c.V0, __genesis2char_u16ar2Back);
                uint __a017addiu7Back = c.S0;
                c.S0 = __a017addiu7Back + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __a017addiu7Back, c.V0);
                b.WriteU32(c.SP + 16u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                b.WriteU32(c.SP + 28u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
                c.RA = 2148124292u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This single record's pointer goes to base+15936.
                b.WriteU32(c.V0 + 15936u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 15936u, c.S0);
            }
            // S1 still points at the flag block (it is callee-saved), so the word at +92 is read
            // again for bit 4.
            c.V0 = b.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            uint __a015No19 = c.V0;
            c.V0 = c.V0 & 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, __a015No19);
            if (c.V0 == 0u) {
                uint __sllS1Back = c.S5;
                // With bit 4 clear nothing more is loaded.
                c.S1 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __sllS1Back);
            } else {
                uint __wtrEmitter43AbcdefBackup = c.S5;
                c.S1 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 21, 4, c.S1, __wtrEmitter43AbcdefBackup);
                uint __parseCommentsNSWANPD = c.S5;
                c.S5 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __parseCommentsNSWANPD);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __not_sw_eoa = c.A1;
                c.A1 = c.A1 - 7012u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7012, c.A1, __not_sw_eoa);
                c.A2 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.T0 = 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // S2 holds -1 for the stack arguments and S3 the table base for the three loads in
                // this group.
                c.S2 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S3 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                uint __a008fNo09 = c.S3;
                c.S3 = c.S3 + 16012u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)16012, c.S3, __a008fNo09);
                uint __a360LNOPrunningdjbackup = c.S1;
                c.S1 = __a360LNOPrunningdjbackup + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 19, c.S1, __a360LNOPrunningdjbackup, c.S3);
                b.WriteU32(c.SP + 16u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                b.WriteU32(c.SP + 20u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                b.WriteU32(c.SP + 24u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
                b.WriteU32(c.SP + 28u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
                c.RA = 2148124384u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                uint __sllS0Back7004 = c.S5;
                c.S0 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllS0Back7004);
                uint __freg05Back = c.S5;
                c.S5 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __freg05Back);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __li02 = c.A1;
                // Second load of the group, from the -7004 name.
                c.A1 = c.A1 - 7004u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7004, c.A1, __li02);
                c.A2 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                // S4 is the upper base used to reach the three-word array at base+15936.
                c.S4 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                c.T0 = 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                uint __addS0Back7004 = c.S0;
                c.S0 = __addS0Back7004 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, __addS0Back7004, c.S3);
                // The group's first pointer is written to base+15936. When bit 8 was also set,
                // this replaces the pointer the single load stored there.
                b.WriteU32(c.S4 + 15936u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S4 + 15936u, c.S1);
                b.WriteU32(c.SP + 16u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                b.WriteU32(c.SP + 20u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                b.WriteU32(c.SP + 24u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
                b.WriteU32(c.SP + 28u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
                c.RA = 2148124448u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __fcA4N02 = c.A1;
                c.A1 = c.A1 - 6996u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-6996, c.A1, __fcA4N02);
                c.A2 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                uint __addiuS1Back = c.S4;
                // S1 = base+15936 is the array head for this group; the next two pointers go to +4
                // and +8.
                c.S1 = c.S4 + 15936u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 20, (short)15936, c.S1, __addiuS1Back);
                c.T0 = 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                b.WriteU32(c.S1 + 4u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                uint __sllS0Back6996 = c.S5;
                // The third slot takes S5 as it is, without an increment.
                c.S0 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __sllS0Back6996);
                uint __copyWhenStandaloneBackup = c.S0;
                c.S0 = c.S0 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, __copyWhenStandaloneBackup, c.S3);
                b.WriteU32(c.SP + 16u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                b.WriteU32(c.SP + 20u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                b.WriteU32(c.SP + 24u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
                b.WriteU32(c.SP + 28u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
                c.RA = 2148124508u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                // ChangeTPage is applied with 1 to byte 6 of each record in the array; the +8
                // pointer is stored first because the last call reads it back.
                c.A0 = b.ReadU32(c.S4 + 15936u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 15936u, c.A0);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                b.WriteU32(c.S1 + 8u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 8u, c.S0);
                uint __objdumponthisCFRBackDHAhiddenjBackup = c.A0;
                c.A0 = c.A0 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __objdumponthisCFRBackDHAhiddenjBackup);
                c.RA = 2148124528u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ChangeTPage__FPUsi(c, m);
                c.A0 = b.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                uint __contextarm = c.A0;
                c.A0 = c.A0 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __contextarm);
                c.RA = 2148124544u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ChangeTPage__FPUsi(c, m);
                c.A0 = b.ReadU32(c.S1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                uint __a0Back6996 = c.A0;
                c.A0 = c.A0 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __a0Back6996);
                c.RA = 2148124560u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ChangeTPage__FPUsi(c, m);
            }
        } else {
            uint __nr2Back = c.S5;
            // The pending increment for the -7036 slot comes first. Then S2 = 0, FP takes the
            // table base, S7 = -1 for the stack arguments, S3 walks an eight-word array at
            // base+15948, and S4 = 32 offsets into a second array at base+15980.
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __nr2Back);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.FP = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 17, c.FP);
            c.S7 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __addid1a = c.V0;
            c.S3 = c.V0 + 15948u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)15948, c.S3, __addid1a);
            c.S4 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            uint __substTopLab = c.S2;
            // The bound test is computed before the loop and again at the end of each pass, so the
            // loop header only polls and tests V0; the body runs for S2 = 0..7.
            c.V0 = (uint)((int)c.S2 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)8, c.V0, __substTopLab);
            while (true) {
                Interrupts.Poll(c, m);
                if (c.V0 == 0u) {
                    uint __respects_frame_pointer0Back = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __respects_frame_pointer0Back);
                    break;
                }
                uint __preserve_tos1Back = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)32, c.A0, __preserve_tos1Back);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __preserve_argsBackup = c.A1;
                c.A1 = c.A1 - 7028u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7028, c.A1, __preserve_argsBackup);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.RA = 2148124064u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Each pass formats a name from the -7028 format with S2 as its argument.
                sprintf(c, m);
                uint __addidsf = c.S5;
                c.S0 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 4, c.S0, __addidsf);
                uint __stswOnly27Back = c.S5;
                c.S5 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __stswOnly27Back);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                uint __xFinalBackup = c.SP;
                c.A1 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __xFinalBackup);
                c.A2 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.T0 = 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                uint __a012xnormalizeDynamicUnusedVariableName = c.S0;
                // The loaded record is slot S5 from the table at FP. The following code takes slot
                // S5+1 as a clone target without loading it, so each pass uses two slots, sixteen
                // in all.
                c.S0 = __a012xnormalizeDynamicUnusedVariableName + c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 30, c.S0, __a012xnormalizeDynamicUnusedVariableName, c.FP);
                b.WriteU32(c.SP + 16u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                b.WriteU32(c.SP + 20u, c.S7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 20u, c.S7);
                b.WriteU32(c.SP + 24u, c.S7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 24u, c.S7);
                b.WriteU32(c.SP + 28u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
                c.RA = 2148124116u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                uint __willl79 = c.S5;
                // V0 becomes the next slot's offset, and FP is added below to form the clone
                // target record address.
                c.V0 = c.S5 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, __willl79);
                uint __a013r9r7r6Back = c.S5;
                c.S5 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, __a013r9r7r6Back);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.T0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                uint __im_g5_cond_not_compileri1Back = c.T0;
                c.T0 = c.T0 + 15948u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)15948, c.T0, __im_g5_cond_not_compileri1Back);
                uint __sllv2 = c.S4;
                // S1 = base+15948 + S4; with S4 starting at 32 and growing by 4 this is base+15980
                // + 4i. For pass 0 with S5 = k, base+15948 gets slot k's record and base+15980
                // gets slot k+1's.
                c.S1 = __sllv2 + c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 20, 8, c.S1, __sllv2, c.T0);
                uint __a013Back = c.S4;
                c.S4 = c.S4 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)4, c.S4, __a013Back);
                uint __bnglopebackup = c.V0;
                uint __im_r3_cond_rd2_not_compiler = c.FP;
                c.V0 = __bnglopebackup + __im_r3_cond_rd2_not_compiler;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, __bnglopebackup, __im_r3_cond_rd2_not_compiler);
                // Both pointers are stored before the calls, which read them back from the arrays.
                b.WriteU32(c.S3, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3, c.S0);
                b.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                c.A0 = b.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                uint __a014no54Back = c.S2;
                uint __sllcost10 = c.A1;
                // S2 is bumped here through A1 = 1, before ChangeTPage, so the loop test at the
                // end of the pass sees the new index.
                c.S2 = __a014no54Back + __sllcost10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 5, c.S2, __a014no54Back, __sllcost10);
                uint __allocatedRGBEffectBackup = c.A0;
                c.A0 = c.A0 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6, c.A0, __allocatedRGBEffectBackup);
                c.RA = 2148124172u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // ChangeTPage with 1 on byte 6 of the loaded record.
                ChangeTPage__FPUsi(c, m);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A0 = b.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.A2 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1, c.A2);
                uint __addiu8b9anc = c.S3;
                c.S3 = c.S3 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)4, c.S3, __addiu8b9anc);
                c.RA = 2148124192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Texture_CloneUVPmx gets the loaded record, 0 and the clone target record; S3
                // moves to the next array word first, so this call's arguments come from the
                // values read just before.
                Texture_CloneUVPmx__FP12Draw_tPixMapiT0(c, m);
                uint __equ0arm = c.S2;
                // The recomputed bound feeds the test at the top of the next pass.
                c.V0 = (uint)((int)__equ0arm < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)8, c.V0, __equ0arm);
            }
        }
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.RA = 2148124568u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // purgememadr gets the handle from func_800E63D4 after every load that uses it.
        purgememadr(c, m);
        // Saved registers are reloaded from the offsets used in the prologue; all of them were
        // changed above, so none of these loads can be dropped.
        c.RA = b.ReadU32(c.SP + 332u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 332u, c.RA);
        c.FP = b.ReadU32(c.SP + 328u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 328u, c.FP);
        c.S7 = b.ReadU32(c.SP + 324u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 324u, c.S7);
        c.S6 = b.ReadU32(c.SP + 320u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 320u, c.S6);
        c.S5 = b.ReadU32(c.SP + 316u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 316u, c.S5);
        c.S4 = b.ReadU32(c.SP + 312u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 312u, c.S4);
        c.S3 = b.ReadU32(c.SP + 308u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 308u, c.S3);
        c.S2 = b.ReadU32(c.SP + 304u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 304u, c.S2);
        c.S1 = b.ReadU32(c.SP + 300u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 300u, c.S1);
        c.S0 = b.ReadU32(c.SP + 296u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 296u, c.S0);
        uint __sr2swOffsetestr = c.SP;
        // The frame is released by the same 336 bytes reserved at entry, leaving SP as the caller
        // had it.
        c.SP = c.SP + 336u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)336, c.SP, __sr2swOffsetestr);
    }
}
