/*
 * Fills in the trophy-room screen's shape info: it writes two fixed 16-bit sizes through the
 * caller's short references, has GetTrophyName build a name into a fixed buffer, and returns two
 * string pointers through the caller's char** outputs. Arguments follow the MIPS convention held
 * in CpuContext: A0 is the screen object, A1 and A2 are the short references, and A3 and the stack
 * word at SP+56 are the two char** outputs. S0–S2 and RA are saved into a 40-byte frame and
 * restored before SP is put back. Each register step is mirrored into Pgxp only while CpuTracking
 * is on. ProcessInput runs a registered hook in slot 706 in place of its _Orig routine.
 */
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class nfs4_front
    {
        // tScreenTrophyRoom::GetShapeInfo(short &, short &, char * *, char * *)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__17tScreenTrophyRoomRsT1PPcT3_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the runtime always passes a PSMemory here.
            var mem = (PSMemory)m;
            // The frame runs from SP to SP+40. The caller's fifth argument therefore sits at
            // SP+56, which is SP+16 in the caller's frame.
            c.SP -= 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // A3 must be kept in S1 because A3 is overwritten with the buffer address before the
            // call, and the first char** output is only written after it returns.
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            mem.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            // The second char** output arrives on the stack and is kept in S2 across the call.
            c.S2 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
            c.V0 = 38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // Stores 38 and then 32 as 16-bit values through the first and second short
            // references.
            mem.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S0 holds the fixed buffer that GetTrophyName fills. It is passed as A3 and is later
            // returned through the second output pointer.
            c.S0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            {
                uint __old_value = c.S0;
                c.S0 = unchecked(c.S0 + 9460);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 9460, c.S0, __old_value);
            }
            // Reads a one-byte index, called n below, from a global. It drives every lookup that
            // follows.
            c.V1 = mem.ReadU8(c.V0 + 23002);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            {
                uint __old_value = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __old_value);
            }
            {
                uint __old_value = c.A0;
                uint __old_value_1 = c.V0;
                // A1 becomes this + 2n, so the byte read later at +212 comes from an array with a
                // two-byte stride.
                c.A1 = unchecked(c.A0 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 2, c.A1, __old_value, __old_value_1);
            }
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                uint __old_value = c.A0;
                // A0 is the global object passed to GetTrophyName as its first argument. The word
                // at its offset 24 is a table base.
                c.A0 = unchecked(c.A0 + 23952);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, __old_value);
            }
            {
                uint __old_value = c.V0;
                uint __old_value_1 = c.V1;
                c.V0 = unchecked(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old_value, __old_value_1);
            }
            {
                uint __old_value = c.V0;
                // V0 = (2n + n) << 2 = 12n, an offset into 12-byte table entries. For n = 2 it is
                // 24.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old_value);
            }
            c.A2 = mem.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 24, c.A2);
            c.A1 = mem.ReadU8(c.A1 + 212);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            {
                uint __old_value = c.A2;
                uint __old_value_1 = c.V0;
                c.V0 = unchecked(c.A2 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, __old_value, __old_value_1);
            }
            // Reads the byte at offset 2 of entry n. The byte from the object's array is added to
            // it to form index k.
            c.V1 = mem.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Places -1 in the outgoing fifth-argument slot for GetTrophyName.
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            {
                uint __old_value = c.V1;
                uint __old_value_1 = c.A1;
                c.V1 = unchecked(c.V1 + c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __old_value, __old_value_1);
            }
            {
                uint __old_value = c.V1;
                // The shift-and-add steps compute 84k: ((4k + k) * 4 + k) * 4 = 84k. For k = 2
                // this gives 168, and adding 36 gives 204.
                c.A1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 2, c.A1, __old_value);
            }
            {
                uint __old_value = c.A1;
                uint __old_value_1 = c.V1;
                c.A1 = unchecked(c.A1 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, __old_value, __old_value_1);
            }
            {
                uint __old_value = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, __old_value);
            }
            {
                uint __old_value = c.A1;
                uint __old_value_1 = c.V1;
                c.A1 = unchecked(c.A1 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, __old_value, __old_value_1);
            }
            {
                uint __old_value = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, __old_value);
            }
            {
                uint __old_value = c.A1;
                c.A1 = unchecked(c.A1 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 36, c.A1, __old_value);
            }
            {
                uint __old_value = c.A2;
                uint __old_value_1 = c.A1;
                // A1 = table base + 84k + 36, the record passed as GetTrophyName's second
                // argument.
                c.A1 = unchecked(c.A2 + c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, __old_value, __old_value_1);
            }
            // A2 = 0 is the third argument, the trophy size.
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // RA is set to the address the MIPS code would return to. The C# call below returns
            // normally.
            c.RA = 2147748432;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
            // Builds a fixed address, which is stored through the first char** output once the
            // call returns.
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint __old_value = c.V0;
                c.V0 = unchecked(c.V0 + 7612);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7612, c.V0, __old_value);
            }
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            // The second char** output receives the buffer that GetTrophyName filled.
            mem.WriteU32(c.S2, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2, c.S0);
            // The saved registers are restored from the same offsets they were spilled to. Only
            // then is the frame released.
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S2 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            {
                uint __old_value = c.SP;
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __old_value);
            }
        }

        // tScreenTrophyRoom::ProcessInput(tPlayer, tInputKeyType &, tMenuCommand &)
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(706)]
        public static void ProcessInput__17tScreenTrophyRoom7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
        {
            // When a hook is registered in slot 706, it runs in place of the original and the
            // original is skipped.
            if (__HookSlots[706] is {} __slot) { __slot.Invoke(c, m); return; }
            // Without a hook, control falls through to the original input handling.
            ProcessInput__17tScreenTrophyRoom7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }
    }
}
