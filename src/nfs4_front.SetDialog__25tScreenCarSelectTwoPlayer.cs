/*
 * Screen methods for the two-player car select, each reached through a hook slot: the public entry
 * runs the delegate in __HookSlots if one is set and otherwise calls its _Orig body. The bodies
 * work directly on the emulated registers in CpuContext and on PSMemory. A0 holds the screen
 * object on entry, S0 to S2 and RA are spilled to a stack frame and restored before return, and
 * callees hand results back in V0. SetDialog hides or fills and shows the dialog held at
 * screen+0x3A0, depending on a table entry picked by a byte in a global structure.
 * AllocateAsyncBuffer stores a buffer pointer at screen+0x30, and InitializeVideoWall sets up the
 * wall at screen+0x304. Each register or memory step is also reported to PgxpCpu while
 * Pgxp.CpuTracking is on, so that tracker stays in step with the values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(677)]
        public static void SetDialog__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 677 replaces the body completely and _Orig is not run, so a
            // hook that wants the default behaviour has to call
            // SetDialog__25tScreenCarSelectTwoPlayer_Orig itself.
            var hook = __HookSlots[677];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            SetDialog__25tScreenCarSelectTwoPlayer_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDialog__25tScreenCarSelectTwoPlayer_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes m is a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            var ps = (PSMemory)m;
            // Loads the global pointer stored at 0x800519A8; V0 then holds that structure's base
            // for the table lookup below.
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = ps.ReadU32(c.V0 + 0x19A8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x19A8u, c.V0); }
            {
                var t = c.SP;
                // Reserves a 0x20-byte frame where S0, S1, S2 and RA are saved at 0x10 to 0x1C,
                // because the calls below overwrite them; the epilogue reloads them.
                c.SP = c.SP - 0x20u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, t); }
            }
            ps.WriteU32(c.SP + 0x14u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14u, c.S1); }
            // S1 keeps the screen object from the incoming A0 across every call that follows.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            ps.WriteU32(c.SP + 0x1Cu, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x1Cu, c.RA); }
            ps.WriteU32(c.SP + 0x18u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x18u, c.S2); }
            ps.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10u, c.S0); }
            // The byte at +0x22C is an index from 0 to 255, scaled by 4 to pick a 32-bit entry
            // from the table at +0x230; for example index 1 reads the word at base + 0x234.
            c.A0 = ps.ReadU8(c.V0 + 0x22Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            {
                var t = c.A0;
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, t); }
            }
            {
                var t = c.V0;
                var u = c.V1;
                c.V0 = t + u;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t, u); }
            }
            c.V0 = ps.ReadU32(c.V0 + 0x230u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x230u, c.V0); }
            // A zero table entry hides the dialog; any other value fills it and shows it.
            if (c.V0 == 0u)
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
                {
                    var t = c.S1;
                    // The dialog object sits at offset 0x3A0 inside the screen and is passed as
                    // A0, the object argument, to the tDialogBase methods.
                    c.A0 = c.S1 + 0x3A0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 0x3A0, c.A0, t); }
                }
                // RA is loaded with the address the emulated caller would return to, matching what
                // a callee sees if it reads or saves RA.
                c.RA = 0x8003F078u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hide__11tDialogBase(c, m);
            }
            else
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
                // Index 0 leaves V0 = 0xFFFFFFC4, which is written below as the 16-bit value -60;
                // any non-zero index gives 60 (0x3C).
                if (c.A0 != 0u)
                {
                    c.V0 = 0x3Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 0x3Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 0xFFFFFFC4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                // 0x2A9 is the argument passed to TextSys_Word; the V0 it returns is later used as
                // the sprintf format.
                c.A0 = 0x2A9u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                {
                    var t = c.S1;
                    c.S1 = c.S1 + 0x3A0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 0x3A0, c.S1, t); }
                }
                // Writes 0 at dialog+0x7C, the signed offset at dialog+0x7E and the index at
                // dialog+0x64 before any text is built.
                ps.WriteU16(c.S1 + 0x7Cu, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 0x7Cu, 0u); }
                ps.WriteU16(c.S1 + 0x7Eu, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 0x7Eu, c.V0); }
                ps.WriteU16(c.S1 + 0x64u, (ushort)c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.S1 + 0x64u, c.S0); }
                c.RA = 0x8003F034u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // A0 = 1 - index, so index 0 passes 1 to PlayerName and index 1 passes 0; an index
                // of 2 or more wraps to a large unsigned value such as 0xFFFFFFFF.
                c.A0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                {
                    var t = c.A0;
                    var u = c.S0;
                    c.A0 = t - u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 16, c.A0, t, u); }
                }
                // S2 keeps the TextSys_Word result, because PlayerName returns its own result in
                // V0.
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                c.RA = 0x8003F044u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PlayerName__Fi(c, m);
                // The text is formatted into the fixed buffer at 0x800530E8: sprintf gets that
                // buffer in A0, the TextSys_Word result as format in A1 and the PlayerName result
                // as its one argument in A2.
                c.S0 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                {
                    var t = c.S0;
                    c.S0 = c.S0 + 0x30E8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x30E8, c.S0, t); }
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                c.RA = 0x8003F05Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.sprintf(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // The buffer address is stored at dialog+0x90 before Display runs; every call of
                // this method rewrites that same global buffer.
                ps.WriteU32(c.A0 + 0x90u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.A0 + 0x90u, c.S0); }
                c.RA = 0x8003F068u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Display__11tDialogBase(c, m);
            }
            // Reloads RA and S2, S1, S0 from the frame and releases it, so the caller sees these
            // registers and SP as they were on entry.
            c.RA = ps.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x1Cu, c.RA); }
            c.S2 = ps.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18u, c.S2); }
            c.S1 = ps.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14u, c.S1); }
            c.S0 = ps.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10u, c.S0); }
            {
                var t = c.SP;
                c.SP = c.SP + 0x20u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(678)]
        public static void AllocateAsyncBuffer__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m)
        {
            // Same hook dispatch as SetDialog, through slot 678.
            var hook = __HookSlots[678];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AllocateAsyncBuffer__25tScreenCarSelectTwoPlayer_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AllocateAsyncBuffer__25tScreenCarSelectTwoPlayer_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            {
                var t = c.SP;
                // A 0x18-byte frame holds S0 at +0x10 and RA at +0x14.
                c.SP = c.SP - 0x18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, t); }
            }
            ps.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // Platform_GetDCTBuffer is called with A0 = 0x3E80 (16000) and A1 = the address
            // 0x80011A88 built in two steps; S0 keeps the screen so the result can be stored after
            // the call.
            c.A1 = 0x80010000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A0 = 0x3E80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            ps.WriteU32(c.SP + 0x14u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x14u, c.RA); }
            {
                var t = c.A1;
                c.A1 = c.A1 + 0x1A88u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x1A88, c.A1, t); }
            }
            c.RA = 0x8003F0B0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.Platform_GetDCTBuffer__FiPc(c, m);
            // The returned V0 is stored unchanged at screen+0x30, with no check for a zero result.
            ps.WriteU32(c.S0 + 0x30u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x30u, c.V0); }
            c.RA = ps.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x14u, c.RA); }
            c.S0 = ps.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10u, c.S0); }
            {
                var t = c.SP;
                c.SP = c.SP + 0x18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, t); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(679)]
        public static void InitializeVideoWall__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m)
        {
            // Same hook dispatch, through slot 679.
            var hook = __HookSlots[679];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            InitializeVideoWall__25tScreenCarSelectTwoPlayer_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeVideoWall__25tScreenCarSelectTwoPlayer_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            {
                var t = c.SP;
                // The 0x30-byte frame holds outgoing stack arguments at 0x10 to 0x18 and saved S0,
                // S1 and RA at 0x20 to 0x28.
                c.SP = c.SP - 0x30u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, t); }
            }
            ps.WriteU32(c.SP + 0x20u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x20u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            ps.WriteU32(c.SP + 0x24u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x24u, c.S1); }
            {
                var t = c.S0;
                // S1 = screen+0x304, the video-wall object, kept for the optional UpdateImages
                // call after initialization.
                c.S1 = c.S0 + 0x304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, 0x304, c.S1, t); }
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Under the MIPS o32 convention arguments past the fourth go on the stack from
            // SP+0x10, so 5, the address 0x80052428 and 0 are the fifth to seventh arguments; A1 =
            // screen+0x124, A2 = the word at screen+0x28 and A3 = 0 are the second to fourth.
            ps.WriteU32(c.SP + 0x10u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10u, c.V0); }
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                var t = c.V0;
                c.V0 = c.V0 + 0x2428u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x2428, c.V0, t); }
            }
            {
                var t = c.S0;
                c.A1 = c.S0 + 0x124u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 0x124, c.A1, t); }
            }
            ps.WriteU32(c.SP + 0x28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x28u, c.RA); }
            ps.WriteU32(c.SP + 0x14u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14u, c.V0); }
            ps.WriteU32(c.SP + 0x18u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x18u, 0u); }
            c.A2 = ps.ReadU32(c.S0 + 0x28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 0x28u, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 0x8003F108u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(c, m);
            // Only bit 0 of the halfword at screen+0x3A is tested, so reading it unsigned gives
            // the same result as the signed load the tracker records.
            c.V0 = ps.ReadU16(c.S0 + 0x3Au);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0x3Au, c.V0); }
            {
                var t = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, t); }
            }
            // When the bit is set, the wall images are updated at once and screen+0x384 is set to
            // 1; otherwise both stay as they were.
            if (c.V0 != 0u)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 0x8003F124u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                UpdateImages__10tVideoWall(c, m);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                ps.WriteU32(c.S0 + 0x384u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x384u, c.V0); }
            }
            c.RA = ps.ReadU32(c.SP + 0x28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x28u, c.RA); }
            c.S1 = ps.ReadU32(c.SP + 0x24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x24u, c.S1); }
            c.S0 = ps.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x20u, c.S0); }
            {
                var t = c.SP;
                c.SP = c.SP + 0x30u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, t); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(680)]
        public static void func_8003F140(CpuContext c, IMemory m)
        {
            // Slot 680 dispatch; when no hook is set, func_8003F140_Orig runs with the same
            // context and memory.
            var hook = __HookSlots[680];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_8003F140_Orig(c, m);
        }
    }
}
