/*
 * Translated routines that run on a CpuContext register file and PSMemory. One decides whether
 * weather is drawn for a view, two measure text width by adding up per-glyph widths, two set or
 * clear a stored routine address, and one picks a decompressor from a two-byte header. Each public
 * entry checks its __HookSlots entry first and runs an installed hook instead of the _Orig body.
 * Arguments arrive in A0/A1 and results leave in V0. Bodies that call out build a stack frame,
 * save RA and the S registers they use, and restore them before returning. When Pgxp.CpuTracking
 * is on, each register change is mirrored to PgxpCpu so the tracker's register state follows the
 * code.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null delegate in __HookSlots[1689] replaces the body entirely, so a hook that
        /// still wants the default behaviour must call Weather_BuildWeather__FP13DRender_tView_Orig
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1689)]
        public static void Weather_BuildWeather__FP13DRender_tView(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1689]; if (h != null) { h(c, m); return; } Weather_BuildWeather__FP13DRender_tView_Orig(c, m); }
        /// <summary>
        /// Takes a view pointer in A0. When the word at 0x801144EC is zero, nothing else happens.
        /// Otherwise the view's word at offset 4 selects a 272-byte record in a table at
        /// 0x801105FC, BWorldSm_TunnelFlagSm checks that record, and only a zero result lets
        /// Weather_DoWeather run for the view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_BuildWeather__FP13DRender_tView_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This global word is the on/off gate tested below, and V0 keeps it until the branch.
            c.V0 = mem.ReadU32(c.V0 + 0x44ECu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x44ECu, c.V0);
            uint t0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            // S0 is callee-saved and is about to hold the view pointer across calls, so the
            // caller's value goes into the frame first.
            mem.WriteU32(c.SP + 16u, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // A0 is overwritten with the table address before the tunnel check, so the view
            // pointer must survive in S0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            if (c.V0 == 0)
            {
                // RA is stored on both paths so the shared epilogue can reload it.
                mem.WriteU32(c.SP + 20u, (uint)c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 20u, (uint)c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                // The view's word at offset 4 serves as a record index, treated as unsigned, with
                // no range check here.
                c.V1 = mem.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                c.A0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t2 = c.A0;
                c.A0 = c.A0 + 0x5FCu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5FC, c.A0, t2);
                uint t3 = c.V1;
                // The shift, add, shift sequence computes index*272: (i<<4)+i is 17*i, then <<4
                // gives 272*i. For index 2 that is 544, so A0 becomes 0x801105FC+0x220 =
                // 0x8011081C.
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t3);
                uint t4 = c.V0;
                uint t5 = c.V1;
                c.V0 = t4 + t5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t4, t5);
                uint t6 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t6);
                uint t7 = c.V0;
                uint t8 = c.A0;
                c.A0 = t7 + t8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, t7, t8);
                // RA is loaded with the native return address before the call, matching what the
                // callee would see on hardware.
                c.RA = 0x800E4978u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
                // A nonzero tunnel result skips weather. Otherwise the unchanged view pointer from
                // S0 is passed on.
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x800E4988u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Weather_DoWeather__FP13DRender_tView(c, m);
                }
            }
            // The epilogue reloads RA and S0 and pops the 24-byte frame. V0 is left holding the
            // gate value or whatever the last call returned.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint acc = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, acc);
        }

        // textnpixels (Textnpixels)
        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1690)]
        public static void textnpixels(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1690]; if (h != null) { h(c, m); return; } textnpixels_Orig(c, m); }
        /// <summary>
        /// Adds up glyph widths for at most A1 characters and returns the total in V0. The text
        /// pointer in A0 is parked at SP+40, and the address of that slot goes to the routine whose
        /// address is stored at 0x80136F30 (S3+160). A zero result ends the loop. Any other result
        /// is passed to getcharacter, and the signed byte at offset 8 of a non-null lookup is added
        /// to the sum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void textnpixels_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t0 = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t0);
            // RA and S0..S3 are saved because they carry the count, limit, sum and callback base
            // across the calls inside the loop.
            mem.WriteU32(c.SP + 24u, (uint)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32(c.SP + 20u, (uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 counts characters consumed and S0 holds the width total. Both start at zero, so a
            // limit of zero or less returns 0 without fetching any character.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            mem.WriteU32(c.SP + 16u, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
            mem.WriteU32(c.SP + 32u, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, (uint)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // The limit is compared as signed, so an A1 of 0xFFFFFFFF counts as no characters.
            if ((int)c.S2 <= 0)
            {
                // A0 is written to SP+40 on both paths. That slot lies in the caller's frame, just
                // above this 40-byte frame.
                mem.WriteU32(c.SP + 40u, (uint)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 40u, c.A0);
            }
            else
            {
                mem.WriteU32(c.SP + 40u, (uint)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 40u, c.A0);
                c.V0 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t6 = c.V0;
                // The word at S3+160 is reloaded on every iteration, so a change to it between
                // characters takes effect at once.
                c.S3 = c.V0 + 0x6E90u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 0x6E90, c.S3, t6);
                do
                {
                    // Interrupts are polled once per character so pending interrupts still run
                    // during long strings.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S3 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 160u, c.V0);
                    uint t7 = c.SP;
                    // The callback receives the address of the stored pointer, not the pointer
                    // itself, so any change it makes to that slot is seen on the next iteration.
                    c.A0 = c.SP + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, t7);
                    c.RA = 0x800E49DCu;
                    // Dispatcher.Call runs whatever routine sits at the loaded address.
                    Dispatcher.Call(c, m, c.V0);
                    if (c.V0 == 0)
                    {
                        // A zero result is still counted in S1 before the loop ends. Only S0 is
                        // returned, so this count does not affect the result.
                        uint t9 = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t9);
                        break;
                    }
                    else
                    {
                        uint t10 = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t10);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x800E49ECu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // getcharacter receives the code in A0. A zero return adds nothing, so
                        // codes without an entry contribute no width.
                        getcharacter(c, m);
                        if (c.V0 != 0)
                        {
                            // The width byte is sign-extended, so bytes of 0x80 and above
                            // subtract: 0xFE lowers the total by 2.
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint t14 = c.S0;
                            uint t15 = c.V0;
                            c.S0 = t14 + t15;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t14, t15);
                        }
                    }
                    uint t16 = c.S1;
                    uint t17 = c.S2;
                    // The loop continues while count < limit, compared as signed. With a limit of
                    // 3 and no zero result, exactly three codes are fetched.
                    c.V0 = (uint)((int)t16 < (int)t17 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 18, c.V0, t16, t17);
                } while (c.V0 != 0);
            }
            // The result is the accumulated width. Saved registers are restored before the 40-byte
            // frame is popped.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint acc = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, acc);
        }

        // Textpixels (Textpixels)
        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1691)]
        public static void textpixels(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1691]; if (h != null) { h(c, m); return; } textpixels_Orig(c, m); }
        /// <summary>
        /// Measures text with a fixed limit of 0x100 (256) characters by calling textnpixels with
        /// A0 unchanged, and returns its V0 as is. Only RA needs saving because nothing else is
        /// held across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void textpixels_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            mem.WriteU32(c.SP + 16u, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.A1 = 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800E4A3Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            textnpixels(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint acc = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, acc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1692)]
        public static void func_800E4A4C(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1692]; if (h != null) { h(c, m); return; } func_800E4A4C_Orig(c, m); }
        /// <summary>
        /// Returns immediately and changes no register or memory. inittextdraw stores this
        /// routine's address, 0x800E4A4C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E4A4C_Orig(CpuContext c, IMemory m)
        {
        }

        // Init_TextDraw (Init_TextDraw)
        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1693)]
        public static void inittextdraw(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1693]; if (h != null) { h(c, m); return; } inittextdraw_Orig(c, m); }
        /// <summary>
        /// Builds 0x800E4A4C from 0x800E0000 plus 0x4A4C and stores it in the word at 0x80136F24,
        /// so that word holds the address of func_800E4A4C. No frame is needed because nothing is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void inittextdraw_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x80130000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t2 = c.V0;
            c.V0 = c.V0 + 0x4A4Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4A4C, c.V0, t2);
            mem.WriteU32(c.V1 + 0x6F24u, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x6F24u, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1694)]
        public static void func_800E4A68(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1694]; if (h != null) { h(c, m); return; } func_800E4A68_Orig(c, m); }
        /// <summary>
        /// Clears the word at 0x80136F24 that inittextdraw sets. The zero comes from register 0,
        /// which is why the Pgxp store names source register 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E4A68_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x80130000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 + 0x6F24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x6F24u, 0u);
        }

        // Unpackz (unpackz)
        [MethodImpl(MethodImplOptions.NoInlining)][RecompOne.Runtime.Modding.HookSlot(1695)]
        public static void unpackz(CpuContext c, IMemory m)
        { System.Action<CpuContext, IMemory> h = __HookSlots[1695]; if (h != null) { h(c, m); return; } unpackz_Orig(c, m); }
        /// <summary>
        /// Picks a decompressor from the first two bytes at A0 and returns its result in V0, or 0
        /// when the header is not recognised. Byte 1 must be 0xFB or 0x32 for the data to count as
        /// packed. Byte 0 with its low bit cleared then selects unrefpack (0x10), unhuff (0x30,
        /// 0x32, 0x34) or unbtree (0x46). A0 and A1 reach the chosen routine unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void unpackz_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            mem.WriteU32(c.SP + 16u, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Byte loads give Pgxp no tracked value, so the destination register is invalidated.
            c.V1 = mem.ReadU8(c.A0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0xFB;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool packed;
            if (c.V1 == c.V0)
            {
                // A2 is zeroed on both paths. It also carries the return value, so an unrecognised
                // header returns 0.
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                packed = true;
            }
            else
            {
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = 0x32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                packed = c.V1 == c.V0;
            }
            // 0 = none, 1 = refpack, 2 = huffman, 3 = btree
            int decoder = 0;
            if (packed)
            {
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t2 = c.V0;
                // Masking with 0xFE ignores bit 0, so 0x10 and 0x11 both select unrefpack. For
                // example, bytes 0x11,0xFB count as packed, 0x11&0xFE = 0x10 is below 51 and
                // equals 0x10, so unrefpack runs.
                c.V1 = c.V0 & 0xFE;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xFE, c.V1, t2);
                c.V0 = 0x32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    uint t3 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 51 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 51, c.V0, t3);
                    decoder = 2;
                }
                else
                {
                    uint t4 = c.V1;
                    // Values of 51 (0x33) and up are tested against 0x34 and 0x46, and smaller
                    // ones against 0x10 and 0x30. A byte matching none of these leaves the decoder
                    // at 0.
                    c.V0 = (uint)((int)c.V1 < 51 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 51, c.V0, t4);
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 0x34;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x46;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            decoder = 2;
                        }
                        else
                        {
                            c.V0 = 0x46;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) decoder = 3;
                        }
                    }
                    else
                    {
                        c.V0 = 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x30;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            decoder = 1;
                        }
                        else
                        {
                            c.V0 = 0x30;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) decoder = 2;
                        }
                    }
                }
            }
            if (decoder == 1)
            {
                // unrefpack and unhuff are entered with A2 = 1, while unbtree keeps the A2 = 0 set
                // earlier. Each routine's V0 becomes the value returned.
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x800E4AF4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                unrefpack(c, m);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            }
            else if (decoder == 2)
            {
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x800E4B04u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                unhuff(c, m);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            }
            else if (decoder == 3)
            {
                c.RA = 0x800E4B14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                unbtree(c, m);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            }
            // After RA is reloaded, the decoder's result (or 0) moves from A2 to V0 and the
            // 24-byte frame is popped.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            uint acc = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, acc);
        }
    }
}
