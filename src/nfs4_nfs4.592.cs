/*
 * Runs a guest routine over an emulated CPU context and memory. It takes a serialized group,
 * builds a stack array holding a pointer to each of its sub-groups, and then handles each
 * sub-group according to the type word it starts with. Values move through CpuContext the way the
 * guest code expects: arguments go in A0–A2, results come back in V0, and S0–S4 are saved in a
 * 48-byte frame. Some sub-group types are linked to materials, while others become lite groups
 * whose pointers are stored in GP-relative global slots or passed to BWorldSm_Init. A flag slot at
 * GP+3980 is cleared first and decides at the end whether CalcObjDefPtrs runs. The last method is
 * a hook-slot wrapper that runs a registered replacement in place of its _Orig routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects A0 to point to a SerializedGroup whose word at +12 is its sub-group count. After
        /// the fixed 48-byte frame it grows the stack by a variable amount for the pointer array.
        /// FP records the frame base so the epilogue can release both parts in a fixed order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Track_InitPersistentData__FP15SerializedGroup_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 48u;
            // Each Pgxp call repeats the step just above it, using register numbers (29 SP, 30 FP,
            // 31 RA, 16–20 S0–S4, 2 V0, 4–6 A0–A2), so the tracker's shadow registers stay in step
            // with the context.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);

            // Frame layout: S0 at +16, S1 +20, S2 +24, S3 +28, S4 +32, FP +36 and RA +40; the
            // epilogue reads them back from the same offsets.
            mem.WriteU32(c.SP + 36u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 36u, c.FP);

            // FP is captured before the variable-size allocation, so the epilogue can recover this
            // SP whatever the array size was.
            c.FP = c.SP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 29, c.FP);

            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);

            // S2 keeps the group pointer across calls, because A0 is overwritten for every callee.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);

            mem.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);

            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);

            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);

            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

            c.V0 = mem.ReadU32(c.S2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12u, c.V0);

            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

            // The flag is cleared before any sub-group is handled, so the check after the second
            // loop only sees a value stored during this call.
            mem.WriteU32(c.GP + 3980u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3980u, 0u);

            // Array bytes are count*32>>3 = count*4, then rounded up to a multiple of 8 by +7,
            // >>3, <<3. For example, count 3 gives 96, 12, 19, 2, 16, and count 5 gives 160, 20,
            // 27, 3, 24.
            uint prevCount = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prevCount);

            uint prevShifted = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, prevShifted);

            uint prevBytes = c.V0;
            c.V0 = c.V0 + 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prevBytes);

            uint prevRounded = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, prevRounded);

            uint prevUnits = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prevUnits);

            uint frameSp = c.SP;
            uint allocSize = c.V0;
            c.SP = frameSp - allocSize;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(29, 29, 2, c.SP, frameSp, allocSize);

            // The count is read again because V0 was used as scratch for the size arithmetic.
            c.V0 = mem.ReadU32(c.S2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12u, c.V0);

            // Signed test: a count of zero or below skips the fill loop. Both branches still set
            // S3 to the array start, 16 bytes above the new SP.
            if ((int)c.V0 <= 0)
            {
                uint spEmpty = c.SP;
                c.S3 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 16, c.S3, spEmpty);
            }
            else
            {
                uint spList = c.SP;
                c.S3 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 16, c.S3, spList);

                c.S1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 19, c.S1);

                // A do-while is enough here, since the branch already guarantees at least one
                // entry. Each pass stores LocateGroupNum(group, i) into the next 4-byte slot and
                // reads the count from the group again before comparing.
                do
                {
                    Interrupts.Poll(c, m);

                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);

                    // RA is set to this call site's guest return address before each call, because
                    // the callee's code may save or read it.
                    c.RA = 2148250692u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    LocateGroupNum__15SerializedGroupi(c, m);

                    mem.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);

                    c.V0 = mem.ReadU32(c.S2 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12u, c.V0);

                    uint prevIndex = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prevIndex);

                    uint index = c.S0;
                    uint count = c.V0;
                    c.V0 = (int)index < (int)count ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, index, count);

                    uint prevSlot = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prevSlot);
                }
                while (c.V0 != 0u);
            }

            // Calls LocateGroupType(group, 8, 0); its V0 is not used, since V0 is reloaded before
            // it is read.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

            c.A1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

            c.RA = 2148250732u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            LocateGroupType__15SerializedGroupii(c, m);

            // S2 switches from the group pointer to the count, as the group itself is not needed
            // after this point.
            c.S2 = mem.ReadU32(c.S2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S2 + 12u, c.S2);

            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);

            // S4 becomes the base of a table of 4-byte case targets, built from an upper half plus
            // an offset, and indexed by type minus 2.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            uint tableHi = c.V0;
            c.S4 = c.V0 + 28228u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 28228, c.S4, tableHi);

            // S0 walks the pointer array while S1 counts sub-groups. The loop stops once S1 is no
            // longer below the count in a signed compare, so a count of zero or below gives no
            // passes.
            c.S0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);

            while (true)
            {
                Interrupts.Poll(c, m);

                uint groupIndex = c.S1;
                uint groupCount = c.S2;
                c.V0 = (int)groupIndex < (int)groupCount ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 18, c.V0, groupIndex, groupCount);

                if (c.V0 == 0u) break;

                // Two loads: the array slot gives the sub-group pointer, and its first word gives
                // the type.
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);

                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

                uint groupType = c.V0;
                // The type is shifted down by 2 and tested unsigned against 37, which admits types
                // 2 to 38 only. Type 1 wraps to 0xFFFFFFFF and fails, while type 38 becomes 36 and
                // passes.
                c.V1 = c.V0 - 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, groupType);

                uint caseIndex = c.V1;
                c.V0 = c.V1 < 37u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 37, c.V0, caseIndex);

                // Out-of-range types compute a shift that is never used and go straight on to the
                // next sub-group.
                if (c.V0 == 0u)
                {
                    uint outOfRange = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, outOfRange);
                }
                else
                {
                    uint inRange = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, inRange);

                    uint tableOffset = c.V0;
                    uint tableBase = c.S4;
                    c.V0 = tableOffset + tableBase;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, tableOffset, tableBase);

                    // The loaded table entry is a guest code address, and the switch turns each
                    // known address into the matching branch.
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

                    switch (c.V0)
                    {
                        // Calls Track_LinkMaterials with the sub-group, its word at +4 minus 16,
                        // and the value held in the GP+3960 slot.
                        case 2148250816u:
                        {
                            c.A0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);

                            c.A1 = mem.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4u, c.A1);

                            c.A2 = mem.ReadU32(c.GP + 3960u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3960u, c.A2);

                            uint prevSize = c.A1;
                            c.A1 = c.A1 - 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -16, c.A1, prevSize);

                            c.RA = 2148250840u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            Track_LinkMaterials__FP15SerializedGroupiP15Track_tMaterial(c, m);
                            break;
                        }
                        // Calls CreateLiteGroup with the sub-group as both A0 and A1 and the
                        // GP+3972 value as A2, then hands the resulting group to BWorldSm_Init.
                        case 2148250848u:
                        {
                            c.A0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);

                            c.A2 = mem.ReadU32(c.GP + 3972u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3972u, c.A2);

                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);

                            c.RA = 2148250864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(c, m);

                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);

                            c.RA = 2148250872u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            BWorldSm_Init__FP5Group(c, m);
                            break;
                        }
                        // Same CreateLiteGroup call, but the result is kept in the GP+3948 slot.
                        case 2148250880u:
                        {
                            c.A0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);

                            c.A2 = mem.ReadU32(c.GP + 3972u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3972u, c.A2);

                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);

                            c.RA = 2148250896u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(c, m);

                            mem.WriteU32(c.GP + 3948u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3948u, c.V0);
                            break;
                        }
                        // Same CreateLiteGroup call, with the result kept at GP+3944.
                        case 2148250908u:
                        {
                            c.A0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);

                            c.A2 = mem.ReadU32(c.GP + 3972u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3972u, c.A2);

                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);

                            c.RA = 2148250924u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(c, m);

                            mem.WriteU32(c.GP + 3944u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3944u, c.V0);
                            break;
                        }
                        // Same CreateLiteGroup call, with the result kept at GP+3940.
                        case 2148250936u:
                        {
                            c.A0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);

                            c.A2 = mem.ReadU32(c.GP + 3972u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3972u, c.A2);

                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);

                            c.RA = 2148250952u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(c, m);

                            mem.WriteU32(c.GP + 3940u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3940u, c.V0);
                            break;
                        }
                        // Same call, with the result stored in the GP+3980 flag slot; a nonzero
                        // result makes CalcObjDefPtrs run after the loop. If several sub-groups
                        // reach this case, the last one's result remains.
                        case 2148250964u:
                        {
                            c.A0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);

                            c.A2 = mem.ReadU32(c.GP + 3972u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3972u, c.A2);

                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);

                            c.RA = 2148250980u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                            CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(c, m);

                            mem.WriteU32(c.GP + 3980u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3980u, c.V0);
                            break;
                        }
                        // This target does nothing, so the sub-group is passed over.
                        case 2148250984u:
                            break;
                        // Any other target is handed to Dispatcher.Call, and this method returns
                        // at once without running the epilogue below.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }

                // Moves to the next array slot (4 bytes) and the next index.
                uint prevGroup = c.S0;
                c.S0 = c.S0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevGroup);

                uint prevGroupIndex = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevGroupIndex);
            }

            // A nonzero value left by the GP+3980 case triggers CalcObjDefPtrs, while zero from
            // the initial clear skips it.
            c.V0 = mem.ReadU32(c.GP + 3980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3980u, c.V0);

            if (c.V0 != 0u)
            {
                c.RA = 2148251020u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                CalcObjDefPtrs__Fv(c, m);
            }

            // Resetting SP from FP drops the variable array in one step, so the saved registers
            // are read from the same offsets they were written to.
            c.SP = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(29, 30, c.SP);

            c.RA = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);

            c.FP = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 36u, c.FP);

            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);

            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);

            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);

            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);

            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

            uint restoredSp = c.SP;
            // Releasing the fixed 48 bytes last returns SP to its value on entry.
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, restoredSp);
        }

        /// <summary>
        /// When a hook is registered in slot 1280, it runs in place of func_800BB5B4_Orig;
        /// otherwise the call goes to func_800BB5B4_Orig with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1280)]
        public static void func_800BB5B4(CpuContext c, IMemory m)
        {
            // The index matches the HookSlot attribute, and a null entry means no replacement is
            // installed.
            Action<CpuContext, IMemory> hook = __HookSlots[1280];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            func_800BB5B4_Orig(c, m);
        }
    }
}
