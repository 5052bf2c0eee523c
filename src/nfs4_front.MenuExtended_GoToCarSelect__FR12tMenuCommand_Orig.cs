/*
 * Fills in the two-word record whose address arrives in A0 and sets fields reached through the
 * pointer word at 0x80051EE0 (called "the screen pointer" below), choosing among cases by flag
 * bytes in the block at 0x801158B8 ("base" below). It first calls
 * GetTrack__13tTrackManagersR17tTrackInformation with a stack buffer. If the byte at offset 3 of
 * that buffer is zero, it only fetches a text word and calls Display__11tDialogBase. Otherwise it
 * writes a code and a screen-field address into the record, may call
 * SetState__16tScreenCarSelecti, stores a value into one of several screen fields, and runs pairs
 * of func_800181F4/func_800181D4 calls on field groups. State passes only through CpuContext
 * registers and memory, and every mirrored Pgxp call runs only when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// MenuExtended::GoToCarSelect__FR12tMenuCommand
    /// Symbol: MenuExtended_GoToCarSelect__FR12tMenuCommand_Orig
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_GoToCarSelect__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        // Memory is used as PSMemory throughout, so the IMemory passed in must be that type or
        // this cast throws.
        var p = (PSMemory)m;
        // Opens a 0x50-byte frame. Bytes 0x40 to 0x4F hold the saved S0, S1, S2 and RA, and the
        // area from SP+0x10 serves as the buffer passed to GetTrack.
        c.SP = c.SP - 0x50u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x50, c.SP, c.SP + 0x50u);
        p.WriteU32(c.SP + 0x48u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x48u, c.S2);
        // S2 keeps the incoming record address for the whole method, because A0 is reused for call
        // arguments. The old S2 was saved just above and is restored in the epilogue.
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.A0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = c.A0 + 0x5D08u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5D08, c.A0, c.A0 - 0x5D08u);
        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.SP + 0x40u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x40u, c.S0);
        // S0 becomes the base block address 0x801158B8. Every flag byte tested below is read at an
        // offset from this address.
        c.S0 = c.V0 + 0x58B8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 0x58B8, c.S0, c.V0);
        c.V1 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // A2 points at the stack buffer at SP+0x10, the third argument to GetTrack. Its byte at
        // SP+0x13, buffer offset 3, is read after the call returns.
        c.A2 = c.SP + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x10, c.A2, c.SP);
        p.WriteU32(c.SP + 0x4Cu, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4Cu, c.RA);
        p.WriteU32(c.SP + 0x44u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x44u, c.S1);
        // These loads form an indexed lookup. A1 = base[0x23 + base[0x46]], so if base[0x46] is 2,
        // A1 is the byte at base+0x25.
        c.V0 = p.ReadU8(c.S0 + 0x46u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = p.ReadU32(c.V1 + 0x19A8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x19A8u, c.V1);
        c.V0 = c.V0 + c.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, c.V0 - c.S0, c.S0);
        c.A1 = p.ReadU8(c.V0 + 0x23u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // S1 is the word at 0x800519A8 plus 0x2C. Only the dialog branch at the end uses it, as
        // the object handed to Display and as the base of the +0x90 store.
        c.S1 = c.V1 + 0x2Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, 0x2C, c.S1, c.V1);
        // RA is set to a fixed return address before each call, in the same way as a MIPS jal, so
        // callees see the same link value they would expect.
        c.RA = 0x8002C5C4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetTrack__13tTrackManagersR17tTrackInformation(c, m);
        // Buffer offset 3, as filled by GetTrack, picks the path. Zero goes to the dialog branch
        // at the end, and any other value goes to the record-filling path.
        c.V0 = p.ReadU8(c.SP + 0x13u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 != 0u) {
            // The next choice is whether base[3] equals 1. Any other value leads to the SetState
            // path, and 1 leads to the code-3 path that makes no SetState call.
            c.V0 = p.ReadU8(c.S0 + 0x3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != c.V1) {
                c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = p.ReadU8(c.S0 + 0x31Eu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // With base[3] not 1, base[0x31E] == 1 selects the variant that passes A1 = 7 to
                // SetState.
                if (c.V0 == c.V1) {
                    // Record word 0 gets 1, the value still held in V1.
                    p.WriteU32(c.S2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
                    c.V0 = p.ReadU8(c.S0 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Record word 1 gets the screen pointer plus 0x154C when base[4] is not 1, or
                    // plus 0x15C8 when it is 1.
                    if (c.V0 != c.V1) {
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                        c.V0 = c.V0 + 0x154Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x154C, c.V0, c.V0 - 0x154Cu);
                    } else {
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                        c.V0 = c.V0 + 0x15C8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x15C8, c.V0, c.V0 - 0x15C8u);
                    }
                    p.WriteU32(c.S2 + 0x4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x4u, c.V0);
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The SetState arguments for this case are A0 = the word at 0x801124D0 and A1
                    // = 7.
                    c.A0 = p.ReadU32(c.V0 + 0x24D0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x24D0u, c.A0);
                    c.A1 = 0x00000007u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                } else {
                    // Record word 0 gets 1 here too. Base[0x12A] then chooses between A1 = 1 with
                    // offset 0x1368 and A1 = 0 with offset 0x1250.
                    p.WriteU32(c.S2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
                    c.V0 = p.ReadU8(c.S0 + 0x12Au); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u) {
                        c.A1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                        // A0 for SetState is the word at 0x800524CC in both sub-cases. Only A1 and
                        // the record offset differ.
                        c.A0 = p.ReadU32(c.V1 + 0x24CCu); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0x24CCu, c.A0);
                        c.V0 = c.V0 + 0x1368u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1368, c.V0, c.V0 - 0x1368u);
                    } else {
                        c.A1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                        c.A0 = p.ReadU32(c.V1 + 0x24CCu); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0x24CCu, c.A0);
                        c.V0 = c.V0 + 0x1250u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1250, c.V0, c.V0 - 0x1250u);
                    }
                    p.WriteU32(c.S2 + 0x4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x4u, c.V0);
                }
                c.RA = 0x8002C700u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // SetState is called only on the base[3] != 1 path, with the A0/A1 pair chosen in
                // one of the three cases above.
                SetState__16tScreenCarSelecti(c, m);
            } else {
                // With base[3] == 1, record word 0 gets 3 instead of 1, and no SetState call
                // follows.
                c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.V1 = p.ReadU8(c.S0 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x00000006u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Record word 1 offset, in order of priority: 0x1A44 if base[4] == 6, otherwise
                // 0x1888 if base[0x12A] is nonzero, otherwise 0x16C0.
                if (c.V1 == c.V0) {
                    c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                    c.V0 = c.V0 + 0x1A44u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1A44, c.V0, c.V0 - 0x1A44u);
                } else {
                    c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU8(c.S0 + 0x12Au); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u) {
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                        c.V0 = c.V0 + 0x1888u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1888, c.V0, c.V0 - 0x1888u);
                    } else {
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                        c.V0 = c.V0 + 0x16C0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x16C0, c.V0, c.V0 - 0x16C0u);
                    }
                }
                p.WriteU32(c.S2 + 0x4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x4u, c.V0);
            }

            // A0 is rebuilt as the base address, and V1 takes base[4], which picks the screen
            // field written next.
            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = c.V0 + 0x58B8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 0x58B8, c.A0, c.V0);
            c.V1 = p.ReadU8(c.A0 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool setupRows = true;
            // When base[4] is 1, field +0x117C gets 1 only if base[0x31E] is nonzero and base[3]
            // is not 1, and gets 9 otherwise. For example, base[0x31E] = 0 gives 9, while
            // base[0x31E] = 5 with base[3] = 0 gives 1.
            if (c.V1 == c.V0) {
                c.V0 = 0x00000006u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = p.ReadU8(c.A0 + 0x31Eu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                bool storeV1 = false;
                if (c.V0 != 0u) {
                    c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU8(c.A0 + 0x3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    storeV1 = c.V0 != c.V1;
                }
                c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (storeV1) {
                    c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                    // V1 still holds base[4], which equals 1 on this path, so the stored value is
                    // 1.
                    p.WriteU32(c.V0 + 0x117Cu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x117Cu, c.V1);
                } else {
                    c.V1 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x1EE0u, c.V1);
                    c.V0 = 0x00000009u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU32(c.V1 + 0x117Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x117Cu, c.V0);
                }
            } else {
                c.V0 = 0x00000006u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When base[4] is 6, the method writes 0x20 to field +0x19E4 and skips the whole
                // row-setup block by clearing setupRows.
                if (c.V1 == c.V0) {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x1EE0u, c.V1);
                    c.V0 = 0x00000020u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU32(c.V1 + 0x19E4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x19E4u, c.V0);
                    setupRows = false;
                } else {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = c.V0 + 0x58B8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 0x58B8, c.V1, c.V0);
                    c.V0 = p.ReadU8(c.V1 + 0x12Au); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // For any other base[4] with base[0x12A] nonzero, field +0x12DC gets 0x40 when
                    // base[4] is 2 and gets 2 otherwise. With base[0x12A] zero, field +0x117C gets
                    // 1 instead.
                    if (c.V0 != 0u) {
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU8(c.V1 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        if (c.V0 != c.V1) {
                            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
                            p.WriteU32(c.V0 + 0x12DCu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x12DCu, c.V1);
                        } else {
                            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x1EE0u, c.V1);
                            c.V0 = 0x00000040u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            p.WriteU32(c.V1 + 0x12DCu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x12DCu, c.V0);
                        }
                    } else {
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = p.ReadU32(c.V0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x1EE0u, c.V1);
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU32(c.V1 + 0x117Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x117Cu, c.V0);
                    }
                }
            }

            // The row-setup block runs for every case except base[4] == 6. testMode decides
            // whether the byte at 0x80115BD6 picks updateMode, and updateMode gates the final
            // group at +0x1460.
            if (setupRows) {
                c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S1 = c.V0 + 0x58B8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 0x58B8, c.S1, c.V0);
                c.V0 = p.ReadU8(c.S1 + 0x12Au); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                bool testMode = true;
                bool updateMode = false;
                // With base[0x12A] nonzero, the result of func_8001747C(0x8011552C, 0) decides
                // whether the +0x12CC group is set up.
                if (c.V0 != 0u) {
                    c.S0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    c.A0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = c.A0 + 0x552Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x552C, c.A0, c.A0 - 0x552Cu);
                    c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8002C82Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001747C(c, m);
                    uint shifted = c.V0;
                    // Only the low 16 bits of the result count, taken as a signed value. A result
                    // of 1 becomes 0x00010000, which is positive. A result of 0 or 0x8000 gives 0
                    // or 0x80000000, neither of which passes the > 0 test.
                    c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, shifted);
                    bool setupRow = true;
                    if ((int)c.V0 > 0) {
                        c.S0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    } else {
                        c.S0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        c.V1 = p.ReadU8(c.S1 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // For a non-positive result, base[4] != 1 skips the +0x12CC group but
                        // still lets testMode decide updateMode.
                        if (c.V1 != c.V0) {
                            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            setupRow = false;
                        } else {
                            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = p.ReadU8(c.S1 + 0x31Eu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // With base[4] == 1 and base[0x31E] == 1, the group is skipped and
                            // updateMode is forced on without consulting 0x80115BD6.
                            if (c.V0 == c.V1) {
                                setupRow = false;
                                testMode = false;
                                updateMode = true;
                            }
                            // Every branch reloads V0 with 0x80110000 before reaching the testMode
                            // and updateMode reads, because those reads use V0 as their base
                            // address.
                            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    if (setupRow) {
                        // The screen pointer is reread before each call instead of kept in a
                        // register, so any change a callee makes to it is picked up by the next
                        // call.
                        c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A0 = c.A0 + 0x12CCu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x12CC, c.A0, c.A0 - 0x12CCu);
                        c.RA = 0x8002C868u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800181F4(c, m);
                        c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A0 = c.A0 + 0x12CCu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x12CC, c.A0, c.A0 - 0x12CCu);
                        c.RA = 0x8002C878u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800181D4(c, m);
                        c.V1 = p.ReadU8(c.S1 + 0x3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A1 is set to 1 here before the test, so the func_800181F4 call in the
                        // branch below receives A1 = 1 without another assignment.
                        c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        // When base[3] == 1, the pair of calls on +0x12CC is repeated with
                        // argument 1 after the pair with argument 0.
                        if (c.V1 == c.V0) {
                            c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                            c.A0 = c.A0 + 0x12CCu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x12CC, c.A0, c.A0 - 0x12CCu);
                            c.RA = 0x8002C894u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800181F4(c, m);
                            c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                            c.A1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = c.A0 + 0x12CCu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x12CC, c.A0, c.A0 - 0x12CCu);
                            c.RA = 0x8002C8A8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800181D4(c, m);
                        }
                        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    // With base[0x12A] zero, field group +0x116C always gets both calls with
                    // argument 0 and then both with argument 1, and testMode stays true.
                    c.S0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                    c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A0 = c.A0 + 0x116Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x116C, c.A0, c.A0 - 0x116Cu);
                    c.RA = 0x8002C7ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800181F4(c, m);
                    c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                    c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A0 = c.A0 + 0x116Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x116C, c.A0, c.A0 - 0x116Cu);
                    c.RA = 0x8002C7FCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800181D4(c, m);
                    c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                    c.A1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A0 = c.A0 + 0x116Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x116C, c.A0, c.A0 - 0x116Cu);
                    c.RA = 0x8002C80Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800181F4(c, m);
                    c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                    c.A1 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A0 = c.A0 + 0x116Cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x116C, c.A0, c.A0 - 0x116Cu);
                    c.RA = 0x8002C8A8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800181D4(c, m);
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }

                // updateMode becomes true only if the byte at 0x80115BD6 equals 1.
                if (testMode) {
                    c.V1 = p.ReadU8(c.V0 + 0x5BD6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    updateMode = c.V1 == c.V0;
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                if (updateMode) {
                    // The address 0x801158BC is base+4, so this is base[4] again. A value of 2
                    // skips the +0x1460 group.
                    c.V1 = p.ReadU8(c.V0 + 0x58BCu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.S0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    } else {
                        c.S0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                        // A1 = uint.MaxValue passes -1 as a 32-bit argument to both calls on group
                        // +0x1460.
                        c.A1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = c.A0 + 0x1460u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1460, c.A0, c.A0 - 0x1460u);
                        c.RA = 0x8002C8DCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800181F4(c, m);
                        c.A0 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x1EE0u, c.A0);
                        c.A1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = c.A0 + 0x1460u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1460, c.A0, c.A0 - 0x1460u);
                        c.RA = 0x8002C8ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800181D4(c, m);
                        c.V1 = p.ReadU32(c.S0 + 0x1EE0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x1EE0u, c.V1);
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // After the two calls, field +0x1470 gets 1.
                        p.WriteU32(c.V1 + 0x1470u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x1470u, c.V0);
                    }
                }
            }
        } else {
            // The dialog branch runs when buffer offset 3 is zero. It passes 0xEC as the only
            // argument to TextSys_Word__Fi and stores the returned word at S1+0x90.
            c.A0 = 0x000000ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8002C5DCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            p.WriteU32(c.S1 + 0x90u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x90u, c.V0);
            // Display receives S1, the word at 0x800519A8 plus 0x2C computed in the prologue, so
            // the +0x90 store lands in the object being displayed.
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8002C5E8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Display__11tDialogBase(c, m);
        }

        // The epilogue restores RA and S0 to S2 from the frame and releases the 0x50 bytes, so
        // each exit path leaves the callee-saved registers as they were on entry.
        c.RA = p.ReadU32(c.SP + 0x4Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4Cu, c.RA);
        c.S2 = p.ReadU32(c.SP + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48u, c.S2);
        c.S1 = p.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44u, c.S1);
        c.S0 = p.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40u, c.S0);
        c.SP = c.SP + 0x50u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x50, c.SP, c.SP - 0x50u);
    }
}
