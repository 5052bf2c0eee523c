/*
 * Sets up rendering state and runs the front-end start-up sequence, expressed as MIPS-style
 * register and memory steps on a CpuContext and PSMemory. Init_PSX_FrontEnd__Fv runs the hook in
 * slot 876 when one is set, and otherwise runs Init_PSX_FrontEnd__Fv_Orig. That body calls setup
 * routines, then chooses a short path or a path with movies and language and title screens from a
 * global word. Both paths call Init_RenderingEnvironment__Fv and then a shared tail. The word at
 * 0x80140000 - 5476 is set to 0xFFFFFFFF at the start of Init_PSX_FrontEnd__Fv_Orig, and
 * Init_RenderingEnvironment__Fv_Orig sets it back to 0 at its end.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Builds a 56-byte stack frame and saves S0–S2 and RA at SP+40..52. It then makes a fixed
        /// series of calls, passing arguments in A0–A3 and extra words at SP+16 upward, following
        /// the MIPS o32 convention. It relies on callees keeping S0, S1 and S2 intact, because
        /// those registers carry the base pointer, 240 and 1 across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init_RenderingEnvironment__Fv_Orig(CpuContext c, IMemory m)
        {
            // The IMemory must be a PSMemory; any other implementation makes this cast throw
            // InvalidCastException.
            PSMemory memory = (PSMemory)m;
            uint ctx_sp = c.SP;
            c.SP = c.SP - 56u;
            // When Pgxp.CpuTracking is on, each step is echoed to PgxpCpu with its register
            // numbers and result value. The numbers are 29 = SP, 31 = RA, 16–18 = S0–S2, 4–7 =
            // A0–A3 and 2–3 = V0–V1.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, ctx_sp); }
            memory.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // Lui then addi builds 0x80120000 + 1812 = 0x80120714 in S0, and that base must
            // survive the first call.
            c.S0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint ctx_at = c.S0;
            c.S0 = c.S0 + 1812u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1812), c.S0, ctx_at); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            memory.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
            // S1 = 240 goes to SP+16 as the fifth argument of both SetDefDispEnv_nfs4 calls, and
            // later to SP+20 as the sixth argument of Draw_SetView__Fiiiiiiiii.
            c.S1 = 240u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            memory.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52u, c.RA); }
            memory.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
            memory.WriteU32(c.SP + 16u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 16u, c.S1); }
            // Before each direct C# call, RA is loaded with the fixed return address a jal at this
            // point would leave.
            c.RA = 2147803692u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.SetDefDispEnv_nfs4(c, m);
            // The second call targets 0x80120714 + 24 = 0x8012072C and passes A2 = 0 instead of
            // 256; the other arguments match. SP+16 is rewritten because a callee may reuse its
            // argument area.
            ctx_at = c.S0;
            c.A0 = c.S0 + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)24), c.A0, ctx_at); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            c.A3 = 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            memory.WriteU32(c.SP + 16u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 16u, c.S1); }
            c.RA = 2147803716u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.SetDefDispEnv_nfs4(c, m);
            // S2 = 1 is set before func_800BE9BC so it is still there for the seventh
            // Draw_SetView__Fiiiiiiiii argument and for the store at 0x80140000 - 5488.
            c.S2 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            c.RA = 2147803724u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800BE9BC(c, m);
            // Draw_SetView__Fiiiiiiiii takes nine words: A0–A3 = 0, 0, 0, 256, then SP+16..32 =
            // 512, 240, 0, 1, 10.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            c.A3 = 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // Before the view call, 0xFFFFFFFF is stored at 0x80140000 - 6460 = 0x8013E6C4.
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.V1 - 6460u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 6460u, c.V0); }
            c.V0 = 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            memory.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            memory.WriteU32(c.SP + 28u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 28u, c.S2); }
            memory.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32u, c.V0); }
            c.RA = 2147803784u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.Draw_SetView__Fiiiiiiiii(c, m);
            // S1 and S0 are reused for new bases; their caller values are already in the frame.
            // The V0 stored at 0x80140000 - 6480 is whatever Draw_SetView__Fiiiiiiiii left there,
            // not the 10 placed at SP+32. func_800F24D4 then gets A0 = 0x80120000 - 32204 =
            // 0x80118234 and A1 = 140.
            c.S1 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            ctx_at = c.S1;
            c.A0 = c.S1 - 32204u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)-32204), c.A0, ctx_at); }
            c.A1 = 140u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.S0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            memory.WriteU32(c.S0 - 6480u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 - 6480u, c.V0); }
            c.RA = 2147803808u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800F24D4(c, m);
            // The word at 0x80140000 - 6480 is reloaded after the call, so it reflects any change
            // func_800F24D4 made. It is then copied into the word at 0x80118234, replacing
            // whatever that call left there, so this step must stay after the call.
            c.V0 = memory.ReadU32(c.S0 - 6480u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 6480u, c.V0); }
            memory.WriteU32(c.S1 - 32204u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 - 32204u, c.V0); }
            c.RA = 2147803820u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            PSXFront_AllocateDrawMemory__Fv(c, m);
            // FETextRender_SetABR__Fib gets A0 = 0 and A1 = 0; just before it, the 1 held in S2 is
            // stored at 0x80140000 - 5488.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            memory.WriteU32(c.V0 - 5488u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.V0 - 5488u, c.S2); }
            c.RA = 2147803840u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FETextRender_SetABR__Fib(c, m);
            // Saved registers are reloaded before the last store, which uses only V0 and the zero
            // constant. That store clears the word Init_PSX_FrontEnd__Fv_Orig set to 0xFFFFFFFF.
            c.RA = memory.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); }
            c.S2 = memory.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            memory.WriteU32(c.V0 - 5476u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 5476u, 0u); }
            ctx_at = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, ctx_at); }
        }
    
        /// <summary>
        /// If slot 876 of __HookSlots holds a delegate, that delegate runs in place of the body.
        /// Otherwise Init_PSX_FrontEnd__Fv_Orig runs. The slot is read once per call, so a hook
        /// installed while the body runs takes effect only on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(876)]
        public static void Init_PSX_FrontEnd__Fv(CpuContext c, IMemory m)
        {
            var __rec_slot = __HookSlots[876];
            if (__rec_slot != null) { __rec_slot(c, m); return; }
            Init_PSX_FrontEnd__Fv_Orig(c, m);
        }

        /// <summary>
        /// Uses a 24-byte frame that saves only RA, at SP+16. No S registers are kept, so every
        /// address needed after a call is rebuilt with lui.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init_PSX_FrontEnd__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint ctx_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, ctx_sp); }
            // A0 = 0x800E0000 + 19976 = 0x800E4E08 is the only argument prepared for addtimer, and
            // 0xFFFFFFFF is stored at 0x80140000 - 5476 first.
            c.A0 = 2148401152u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint ctx_at = c.A0;
            c.A0 = c.A0 + 19976u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)19976), c.A0, ctx_at); }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            memory.WriteU32(c.V1 - 5476u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 5476u, c.V0); }
            c.RA = 2147803904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.addtimer(c, m);
            c.RA = 2147803912u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.InitGeom(c, m);
            c.RA = 2147803920u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            PSX_AllocShapes__Fv(c, m);
            c.RA = 2147803928u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.Texture_InitMenuClut__Fv(c, m);
            // Stores 512 at 0x80140000 - 4248, then picks the path from the word at 0x80050000 +
            // 7284 = 0x80051C74. A0 keeps 0x80140000 so each branch can store 16 at A0 - 4240;
            // that store is repeated in both branches, so a change must be made in both.
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            memory.WriteU32(c.V1 - 4248u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 4248u, c.V0); }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = memory.ReadU32(c.V0 + 7284u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 7284u, c.V1); }
            c.V0 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Zero: no movies or screens run. Init_RenderingEnvironment__Fv runs, then
            // TextSys_LoadWords__Fi gets the byte at 0x80110000 + 23544 = 0x80115BF8,
            // zero-extended into A0.
            if (c.V1 == 0u) {
                memory.WriteU32(c.A0 - 4240u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 - 4240u, c.V0); }
                c.RA = 2147804104u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Init_RenderingEnvironment__Fv(c, m);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = memory.ReadU8(c.V0 + 23544u);
                // A byte load is not recorded as a tracked load; register 4 is only invalidated.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.RA = 2147804120u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.TextSys_LoadWords__Fi(c, m);
            } else {
                memory.WriteU32(c.A0 - 4240u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 - 4240u, c.V0); }
                c.A0 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147803972u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                play_movie__Fc(c, m);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                if (c.V0 == c.V1) {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                } else {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.RA = 2147803992u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    play_movie__Fc(c, m);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                // initlinkmode runs three times with (A0, A1, A2) = (0, 1, 1), then (0, 20, 0)
                // after Init_RenderingEnvironment__Fv, and (0, 1, 1) after DoTitleScreen__Fv. The
                // byte for TextSys_LoadWords__Fi is read only after DoLanguageScreen__Fv returns,
                // so any change that call makes to it is picked up.
                c.A1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                c.RA = 2147804008u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.initlinkmode(c, m);
                c.RA = 2147804016u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Init_RenderingEnvironment__Fv(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A1 = 20u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
                c.RA = 2147804032u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.initlinkmode(c, m);
                c.RA = 2147804040u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DoLanguageScreen__Fv(c, m);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = memory.ReadU8(c.V0 + 23544u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.RA = 2147804056u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.TextSys_LoadWords__Fi(c, m);
                c.RA = 2147804064u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DoTitleScreen__Fv(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                c.RA = 2147804080u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.initlinkmode(c, m);
                c.RA = 2147804088u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800279CC(c, m);
            }
            // Both paths continue here.
            c.RA = 2147804128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FeTools_init__Fv(c, m);
            // Ori from register 0 gives A0 = 55296 (0xD800); lui plus ori gives A1 = 0x10000 |
            // 0x8000 = 0x18000 = 98304.
            ctx_at = 0u;
            c.A0 = 55296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)55296), c.A0, ctx_at); }
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            ctx_at = c.A1;
            c.A1 = c.A1 | 32768u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, unchecked((ushort)32768), c.A1, ctx_at); }
            c.RA = 2147804144u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800BC958(c, m);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // SetPlayList__Fi gets the full word at 0x80110000 + 23804 = 0x80115CFC.
            c.A0 = memory.ReadU32(c.V0 + 23804u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 23804u, c.A0); }
            c.RA = 2147804160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetPlayList__Fi(c, m);
            c.RA = 2147804168u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioCmn_LoadFESamples__Fv(c, m);
            c.RA = 2147804176u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            LoadAllHelpShapes__Fv(c, m);
            // RA is reloaded and SP is raised by 24, undoing the prologue.
            c.RA = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            ctx_at = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ctx_at); }
        }
    }
}
