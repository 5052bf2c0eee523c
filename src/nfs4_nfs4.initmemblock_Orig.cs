/*
 * Recompiled guest routines that build and measure memory-block records. They run on a CpuContext
 * register file and PSMemory guest memory under MIPS calling conventions: arguments arrive in
 * A0–A3 and caller stack slots, results return in V0, and saved registers plus RA are spilled to a
 * stack frame and restored on exit. initmemblock_Orig writes a 16-byte header at the block
 * address, optionally calls putm, puti and a string routine, and returns the byte span it covered,
 * while MEM_infosize_Orig and MEM_tailsize_Orig read size fields from an entry picked out of a
 * 16-entry pointer table at a fixed guest address. The public wrappers consult __HookSlots first,
 * so an installed mod hook replaces the original body. Each PgxpCpu call after a register or
 * memory operation mirrors that operation for precision tracking, and only when Pgxp.CpuTracking
 * is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Guest inputs are A0 as the block address, A1 as a pointer passed on to func_800E6714, A2
        /// and A3 as two lengths, and three stack arguments: a flag word and two header words. V0
        /// returns the block end minus its start. For example, A2=8, A3=20 and flag bit 256 clear
        /// give 16+8+20=44.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void initmemblock_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Reserve a 40-byte frame whose offsets 16–36 hold S0–S4 and RA. The caller's stack
            // arguments begin 16 bytes into its own frame, so they are read below at SP+56, +60
            // and +64.
            uint old_70000761_sp_1 = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-40, c.SP, old_70000761_sp_1); }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // A0, A1 and A3 are parked in saved registers because the later calls reuse A0–A2 for
            // their own arguments. S1 keeps the block start for the final length.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 7, c.S4); }
            uint old_70000777_a2_1 = c.A2;
            // S0 becomes the cursor just past the 16-byte header plus A2 bytes, so a block at 4096
            // with A2=8 puts S0 at 4120.
            c.V0 = c.A2 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)16, c.V0, old_70000777_a2_1); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            uint old_7000077e_s1_1 = c.S1;
            uint old_70000780_v0_1 = c.V0;
            c.S0 = old_7000077e_s1_1 + old_70000780_v0_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 17, 2, c.S0, old_7000077e_s1_1, old_70000780_v0_1); }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            // The fifth argument is the flag word that chooses the optional steps below, and its
            // low 16 bits are also stored at header offset 2.
            c.S2 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 56u, c.S2); }
            // The sixth and seventh arguments are stored at header offsets 12 and 8.
            c.A0 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 60u, c.A0); }
            c.V1 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 64u, c.V1); }
            c.V0 = 16973u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
            // The header gets a halfword constant at +0, flags at +2, A2 at +4, the seventh
            // argument at +8 and the sixth at +12.
            mem.WriteU16(c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1, c.V0); }
            mem.WriteU32(c.S1 + 4u, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S1 + 4u, c.A2); }
            uint old_700007b8_s2_1 = c.S2;
            // The bit-512 test is taken before the remaining header stores, and the +12 store
            // appears in both arms, so it happens whichever way the branch goes.
            c.V0 = c.S2 & 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 18, (ushort)512, c.V0, old_700007b8_s2_1); }
            mem.WriteU16(c.S1 + 2u, (ushort)c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.S1 + 2u, c.S2); }
            mem.WriteU32(c.S1 + 8u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 8u, c.V1); }
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.S1 + 12u, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1 + 12u, c.A0); }
            }
            else
            {
                mem.WriteU32(c.S1 + 12u, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1 + 12u, c.A0); }
                // With bit 512 set, putm gets the cursor, a constant word and the length 4. S0 is
                // not advanced here, so this step leaves the returned size unchanged.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = 1111818240u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                uint old_700007d0_a1_1 = c.A1;
                c.A1 = c.A1 | 20036u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)20036, c.A1, old_700007d0_a1_1); }
                c.A2 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                // RA is loaded with the guest return address this call site would produce, keeping
                // the guest-visible RA consistent for the callee.
                c.RA = 2148424584u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                putm(c, mem);
            }
            uint old_700007e8_s2_1 = c.S2;
            // With bit 2048 set, puti receives S0+12, zero and 4. The clear arm computes the same
            // A0, so A0 matches on both paths, and S0 again does not move.
            c.V0 = c.S2 & 2048u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 18, (ushort)2048, c.V0, old_700007e8_s2_1); }
            if (c.V0 == 0u)
            {
                uint old_700007f4_s0_1 = c.S0;
                c.A0 = c.S0 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)12, c.A0, old_700007f4_s0_1); }
            }
            else
            {
                uint old_70000804_s0_1 = c.S0;
                c.A0 = c.S0 + 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)12, c.A0, old_70000804_s0_1); }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2148424608u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                puti(c, mem);
            }
            // needsFinalSub lets the bit-256-clear arm compute V0 itself and skip the shared
            // subtraction. Every path still ends with V0 = S0 - S1.
            bool needsFinalSub = true;
            // Both arms advance S0 by the fourth argument (held in S4 from A3). Only a nonzero A1
            // can lead to the string step.
            if (c.S3 == 0u)
            {
                uint old_70000814_s0_1 = c.S0;
                uint old_70000814_s4_1 = c.S4;
                c.S0 = old_70000814_s0_1 + old_70000814_s4_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 20, c.S0, old_70000814_s0_1, old_70000814_s4_1); }
            }
            else
            {
                uint old_70000820_s0_1 = c.S0;
                uint old_70000820_s4_1 = c.S4;
                c.S0 = old_70000820_s0_1 + old_70000820_s4_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 20, c.S0, old_70000820_s0_1, old_70000820_s4_1); }
                uint old_7000082a_s2_1 = c.S2;
                c.V0 = c.S2 & 256u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 18, (ushort)256, c.V0, old_7000082a_s2_1); }
                // With bit 256 clear, nothing follows the A3 area, so the size is computed right
                // here.
                if (c.V0 == 0u)
                {
                    uint old_70000836_s0_1 = c.S0;
                    uint old_70000836_s1_1 = c.S1;
                    c.V0 = old_70000836_s0_1 - old_70000836_s1_1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 17, c.V0, old_70000836_s0_1, old_70000836_s1_1); }
                    needsFinalSub = false;
                }
                else
                {
                    uint old_70000844_s0_1 = c.S0;
                    uint old_70000844_s1_1 = c.S1;
                    c.V0 = old_70000844_s0_1 - old_70000844_s1_1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 17, c.V0, old_70000844_s0_1, old_70000844_s1_1); }
                    // With bit 256 set and A1 nonzero, func_800E6714 is called with the cursor and
                    // A1, then strlen measures the text now at the cursor. S0 moves past that text
                    // and its terminator, so a 5-character string adds 6 bytes.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    c.RA = 2148424640u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800E6714(c, mem);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148424648u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    strlen(c, mem);
                    uint old_70000868_v0_1 = c.V0;
                    // Add one so the terminating zero byte is counted in the block size.
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, old_70000868_v0_1); }
                    uint old_70000870_s0_1 = c.S0;
                    uint old_70000870_v0_1 = c.V0;
                    c.S0 = old_70000870_s0_1 + old_70000870_v0_1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, old_70000870_s0_1, old_70000870_v0_1); }
                }
            }
            if (needsFinalSub)
            {
                uint old_70000878_s0_1 = c.S0;
                uint old_70000878_s1_1 = c.S1;
                c.V0 = old_70000878_s0_1 - old_70000878_s1_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 17, c.V0, old_70000878_s0_1, old_70000878_s1_1); }
            }

            // Restore the saved registers from the frame and release it, leaving V0 holding the
            // size.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint old_70000882_sp_1 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, old_70000882_sp_1); }
        }

        /// <summary>
        /// This is the dispatcher for hook slot 1719. A registered delegate runs instead of the
        /// original, and the original is then skipped. With no hook present, MEM_infosize_Orig
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1719)]
        public static void MEM_infosize(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1719];
            if (hook != null) { hook(c, m); return; }
            MEM_infosize_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MEM_infosize_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The table base is 964 bytes below the fixed guest address loaded into V0.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint old_800bc9c0_v0_1 = c.V0;
            c.V0 = c.V0 - 964u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-964, c.V0, old_800bc9c0_v0_1); }
            uint old_800bc9cc_a0_1 = c.A0;
            // Only the low 4 bits of A0 select the entry, so indices wrap at 16; for example,
            // A0=18 reads entry 2 at base+8.
            c.A0 = c.A0 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)15, c.A0, old_800bc9cc_a0_1); }
            uint old_800bc9d4_a0_1 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, old_800bc9d4_a0_1); }
            uint old_800bc9dc_a0_1 = c.A0;
            uint old_800bc9dc_v0_1 = c.V0;
            c.A0 = old_800bc9dc_a0_1 + old_800bc9dc_v0_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, old_800bc9dc_a0_1, old_800bc9dc_v0_1); }
            // The first load fetches the entry pointer from the table. The result is the word at
            // offset 48 of the record it points to.
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 48u, c.V0); }
        }

        /// <summary>
        /// Hook slot 1720 uses the same replace-or-fall-through pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1720)]
        public static void MEM_tailsize(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1720];
            if (hook != null) { hook(c, m); return; }
            MEM_tailsize_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MEM_tailsize_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint old_800bc9f0_sp_1 = c.SP;
            // A 24-byte frame saves RA and S0 because strlen may be called before the result is
            // formed.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, old_800bc9f0_sp_1); }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint old_800bc9fc_v0_1 = c.V0;
            c.V0 = c.V0 - 964u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-964, c.V0, old_800bc9fc_v0_1); }
            uint old_800bca08_a1_1 = c.A1;
            // Here A1 is the table index, masked to 0–15 as in MEM_infosize_Orig, while A0 is a
            // string pointer that is checked against zero below.
            c.A1 = c.A1 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)15, c.A1, old_800bca08_a1_1); }
            uint old_800bca10_a1_1 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, old_800bca10_a1_1); }
            uint old_800bca18_a1_1 = c.A1;
            uint old_800bca18_v0_1 = c.V0;
            c.A1 = old_800bca18_a1_1 + old_800bca18_v0_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, old_800bca18_a1_1, old_800bca18_v0_1); }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // S0 holds the selected entry pointer so it survives the strlen call as a saved
            // register.
            c.S0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.A1, c.S0); }
            // V1 is the extra tail length. It stays 0 when A0 is zero or when bit 256 of the entry
            // word at +52 is clear.
            if (c.A0 == 0u)
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            }
            else
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                c.V0 = mem.ReadU32(c.S0 + 52u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 52u, c.V0); }
                uint old_800bca50_v0_1 = c.V0;
                c.V0 = c.V0 & 256u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)256, c.V0, old_800bca50_v0_1); }
                if (c.V0 != 0u)
                {
                    c.RA = 2148424804u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // strlen runs on the untouched A0, and V1 adds one for the terminator, so a
                    // 7-character string gives V1=8.
                    strlen(c, mem);
                    uint old_800bca78_v0_1 = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)1, c.V1, old_800bca78_v0_1); }
                }
            }
            // The result is the entry's size word at +48 plus V1. For example, a size word of 32
            // with that 7-character string yields 40.
            c.V0 = mem.ReadU32(c.S0 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 48u, c.V0); }
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint old_800bca9c_v0_1 = c.V0;
            uint old_800bca9c_v1_1 = c.V1;
            c.V0 = old_800bca9c_v0_1 + old_800bca9c_v1_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_800bca9c_v0_1, old_800bca9c_v1_1); }
            uint old_800bcaa8_sp_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, old_800bcaa8_sp_1); }
        }

        /// <summary>
        /// Hook slot 1721 forwards to creatememclass_Orig unless a hook is registered there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1721)]
        public static void creatememclass(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1721];
            if (hook != null) { hook(c, m); return; }
            creatememclass_Orig(c, m);
        }
    }
}
