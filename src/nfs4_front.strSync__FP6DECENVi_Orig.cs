/*
 * Routines that work only on the shared CpuContext registers and IMemory: a timed wait on a state
 * block, a CD command retry loop, a helper that links a draw-mode block into a chain, and a call
 * that sets a draw environment from three caller values. Each wrapper shown checks its numbered
 * entry in __HookSlots and runs a registered replacement instead of the _Orig body. Arguments
 * travel in A0–A3 plus stack words from SP+16, and results come back in V0. Each routine saves RA
 * and S0 in its own frame when it needs them and restores SP before returning. Every register or
 * memory step is followed by a PgxpCpu call that runs only when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void strSync__FP6DECENVi_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint _sp = c.SP;
            // Reserves an 8-byte frame whose first word serves as a countdown counter; the +8 at
            // the end must stay paired with this.
            c.SP = c.SP - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -8, c.SP, _sp);
            // The word at A0+44 is a flag. If it is already nonzero, the wait is skipped and the
            // flag is only cleared at the end.
            c.V1 = memory.ReadU32(c.A0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 44, c.V1);
            // This is the countdown start, stored in the frame: the loop below runs at most
            // 8388608 passes before it sets the flag itself.
            c.V0 = 8388608;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            memory.WriteU32(c.SP, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP, c.V0);
            if (c.V1 != 0)
            {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A2 holds 1, the value later written into the flag at A0+44.
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V1 = memory.ReadU32(c.V0 + 11960);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 11960, c.V1);
                // A1 becomes (240 minus the word at V0+11960) halved as a signed value rounding
                // toward zero, because the sign bit is added before the arithmetic right shift.
                // For example, 200 gives 40 and then 20, while 243 gives -3, plus 1 is -2, then
                // -1.
                c.V0 = 240;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                { uint _l = c.V0, _r = c.V1; c.V0 = _l - _r; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _l, _r); }
                uint _v1122 = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, _v1122);
                uint _v1125 = c.V0;
                uint _v1128 = c.V1;
                c.V0 = _v1125 + _v1128;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v1125, _v1128);
                uint _v1133 = c.A2;
                uint _v1136 = c.V0;
                c.A1 = (uint)((int)_v1136 >> (int)(_v1133 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, (int)(_v1133 & 31), c.A1, _v1136);
                do
                {
                // Interrupts are polled on each pass, so code run from the poll can set the flag
                // at A0+44 and end the wait early.
                Interrupts.Poll(c, m);
                // The counter lives in the frame rather than a register, so each pass reads it,
                // decrements it, stores it and rereads it.
                c.V0 = memory.ReadU32(c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP, c.V0);
                uint _v1143 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _v1143);
                memory.WriteU32(c.SP, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP, c.V0);
                c.V0 = memory.ReadU32(c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP, c.V0);
                // This is entered at most once per call: hitting zero sets the flag to 1, so the
                // loop ends after this pass.
                if (c.V0 == 0)
                {
                    c.V0 = memory.ReadU32(c.A0 + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);
                    memory.WriteU32(c.A0 + 44, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 44, c.A2);
                    uint _v1166 = c.V0;
                    // The word at A0+32 acts as a toggled index: 0 becomes 1 and any nonzero value
                    // becomes 0.
                    c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, _v1166);
                    memory.WriteU32(c.A0 + 32, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 32, c.V0);
                    uint _v1171 = c.V0;
                    // Entries are 8 bytes each, starting at A0+16, so index 0 selects A0+16 and
                    // index 1 selects A0+24.
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _v1171);
                    uint _v1174 = c.A0;
                    uint _v1177 = c.V0;
                    c.V0 = _v1174 + _v1177;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _v1174, _v1177);
                    // The first 16-bit field of the selected entry is copied unchanged to A0+36.
                    c.V1 = memory.ReadU16(c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 16, c.V1);
                    c.V0 = memory.ReadU32(c.A0 + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32, c.V0);
                    uint _v1189 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _v1189);
                    uint _v1192 = c.A0;
                    uint _v1195 = c.V0;
                    c.V0 = _v1192 + _v1195;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _v1192, _v1195);
                    memory.WriteU16(c.A0 + 36, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 36, c.V1);
                    // The second 16-bit field plus the offset in A1 is stored at A0+38. For
                    // example, a field of 8 with A1 = 20 writes 28.
                    c.V0 = memory.ReadU16(c.V0 + 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 18, c.V0);
                    uint _v1205 = c.V0;
                    uint _v1208 = c.A1;
                    c.V0 = _v1205 + _v1208;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _v1205, _v1208);
                    memory.WriteU16(c.A0 + 38, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 38, c.V0);
                }
                // The loop exits once the flag is nonzero, whether it was set by the countdown
                // branch or from the poll.
                c.V0 = memory.ReadU32(c.A0 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44, c.V0);
                } while (c.V0 == 0);
            }
            // The flag is cleared on both paths, so the next call starts waiting again rather than
            // returning at once.
            memory.WriteU32(c.A0 + 44, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 44, 0);
            uint _v1231 = c.SP;
            c.SP = c.SP + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, _v1231);
        }

        /// <summary>
        /// Runs the replacement registered in slot 863 if there is one, and returns straight after
        /// it. Otherwise it runs the body below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(863)]
        public static void strKickCD__FP6CdlLOC(CpuContext c, IMemory m)
        {
            var _hookSlot = __HookSlots[863];
            if (_hookSlot != null) { _hookSlot(c, m); return; }
            strKickCD__FP6CdlLOC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void strKickCD__FP6CdlLOC_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint _sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _sp);
            // S0 is saved before it holds the caller's A0, which both retry loops need. RA is
            // saved because the calls below overwrite it.
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            memory.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.A0 = 21;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Calls CdControl with A0 = 21, A1 = the saved pointer and A2 = 0 until V0 is nonzero.
            // There is no retry limit, so a call that never succeeds keeps this loop running.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2147802004;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.CdControl(c, m);
                if (c.V0 != 0) break;
                // A0 is loaded again before the next try, since the callee is free to change
                // argument registers.
                c.A0 = 21;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.A0 = 21;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Calls CdRead2 with A0 = 448 until V0 is nonzero, also with no limit. The 21 loaded
            // just before is replaced on entry.
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = 448;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147802020;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.CdRead2(c, m);
            } while (c.V0 == 0);
            // Restores RA and S0 from the slots they were saved to, then releases the 24-byte
            // frame.
            c.RA = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _v11648 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _v11648);
        }

        /// <summary>
        /// Dispatches through slot 864, falling back to FeDraw_SetABRMode__Fi_Orig when no
        /// replacement is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(864)]
        public static void FeDraw_SetABRMode__Fi(CpuContext c, IMemory m)
        {
            var _hookSlot = __HookSlots[864];
            if (_hookSlot != null) { _hookSlot(c, m); return; }
            FeDraw_SetABRMode__Fi_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FeDraw_SetABRMode__Fi_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint _sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _sp);
            // The caller's mode argument moves to A1, the second argument for GetTPage_nfs4. A0,
            // A2 and A3 below complete that call's arguments and are not changed before it.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            // T3 addresses the word holding the next free block pointer. That word sits four bytes
            // past the word at 528482304, which holds the pointer T0 later uses for the chain
            // head.
            c.T3 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            { uint _o = c.T3; c.T3 = c.T3 | (4); if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, _o); }
            // T1 = 0x00FFFFFF and T2 = 0xFF000000. Together they split each link word into a top
            // byte that is kept and a 24-bit link that is replaced.
            c.T1 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            { uint _o = c.T1; c.T1 = c.T1 | (65535); if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, _o); }
            c.A0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T2 = 4278190080;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            memory.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            memory.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // S0 takes the current free block. This block is linked in first and filled by
            // SetDrawMode_nfs4 afterwards.
            c.S0 = memory.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.T3, c.S0);
            c.T0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.T0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
            c.V1 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            // The new block's first word keeps its own top byte and takes the low 24 bits of the
            // head word. For example, 0x03000000 and 0x00123456 give 0x03123456.
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            uint _v16058 = c.V1;
            uint _v16061 = c.T2;
            c.V1 = _v16058 & _v16061;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, _v16058, _v16061);
            uint _v16063 = c.V0;
            uint _v16066 = c.T1;
            c.V0 = _v16063 & _v16066;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, _v16063, _v16066);
            uint _v16068 = c.V1;
            uint _v16071 = c.V0;
            c.V1 = _v16068 | _v16071;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _v16068, _v16071);
            memory.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
            uint _v16079 = c.S0;
            // The free pointer is advanced 12 bytes past the block, so the next caller gets fresh
            // space.
            c.V1 = c.S0 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 12, c.V1, _v16079);
            // The head word is read again and its low 24 bits are replaced by S0's low 24 bits.
            // The head then links to the new block, which links to the head's old target.
            c.V0 = memory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            uint _v16085 = c.S0;
            uint _v16088 = c.T1;
            c.T1 = _v16085 & _v16088;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 16, 9, c.T1, _v16085, _v16088);
            memory.WriteU32(c.T3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
            uint _v16094 = c.V0;
            uint _v16097 = c.T2;
            c.V0 = _v16094 & _v16097;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, _v16094, _v16097);
            uint _v16099 = c.V0;
            uint _v16102 = c.T1;
            c.V0 = _v16099 | _v16102;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, _v16099, _v16102);
            memory.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
            c.RA = 2147802164;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GetTPage_nfs4 returns its result in V0, and only the low 16 bits are passed on as
            // A3.
            nfs4_nfs4.GetTPage_nfs4(c, m);
            // SetDrawMode_nfs4 receives the block in A0, zeros in A1 and A2, the 16-bit value in
            // A3, and a fifth argument of 0 at SP+16.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            uint _v16140 = c.V0;
            c.A3 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 2, 65535, c.A3, _v16140);
            memory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.RA = 2147802188;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.SetDrawMode_nfs4(c, m);
            // Restores RA and S0, then releases the 32-byte frame.
            c.RA = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S0 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint _v16163 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _v16163);
        }

        /// <summary>
        /// Dispatches through slot 865, falling back to Quick_DD__Fiii_Orig when no replacement is
        /// registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(865)]
        public static void Quick_DD__Fiii(CpuContext c, IMemory m)
        {
            var _hookSlot = __HookSlots[865];
            if (_hookSlot != null) { _hookSlot(c, m); return; }
            Quick_DD__Fiii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Quick_DD__Fiii_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint _sp = c.SP;
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, _sp);
            // The three incoming arguments are stored at SP+16, +20 and +24 before A0–A2 are
            // overwritten, making them the callee's fifth to seventh arguments. The order matters:
            // A1 is copied from A0 only after A0 is zeroed, so A1 becomes 0.
            memory.WriteU32(c.SP + 16, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            memory.WriteU32(c.SP + 20, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 20, c.A1);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            memory.WriteU32(c.SP + 24, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 24, c.A2);
            c.A2 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Draw_DirectSetEnvironment__Fiiiiiiiiii therefore receives 0, 0, 512 and 240 in
            // A0–A3, then the caller's three values, then three zero words at SP+28 through SP+36.
            c.A3 = 240;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // RA is kept at SP+40, above the outgoing argument words, so the stores around it
            // cannot overwrite it.
            memory.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            memory.WriteU32(c.SP + 28, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
            memory.WriteU32(c.SP + 32, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
            memory.WriteU32(c.SP + 36, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 36, 0);
            c.RA = 2147802260;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Draw_DirectSetEnvironment__Fiiiiiiiiii(c, m);
            c.RA = memory.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            uint _v8334 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _v8334);
        }

        /// <summary>
        /// Dispatches through slot 866, falling back to PSXFront_AllocateDrawMemory__Fv_Orig when
        /// no replacement is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(866)]
        public static void PSXFront_AllocateDrawMemory__Fv(CpuContext c, IMemory m)
        {
            var _hookSlot = __HookSlots[866];
            if (_hookSlot != null) { _hookSlot(c, m); return; }
            PSXFront_AllocateDrawMemory__Fv_Orig(c, m);
        }
    }
}
