/*
 * Starts up the car subsystem: it resets car counters, reserves and initializes one block per car,
 * sets up a run of physics objects, then initializes each car from a pointer table and registers
 * per-car callbacks with schedules. CPU state lives in CpuContext as MIPS-style registers and data
 * goes through PSMemory. Arguments travel in A0-A3 and in stack slots from SP+16, results come
 * back in V0, and S0-S4 carry loop state across calls. The car count is the word at offset 964 of
 * a shared block at a fixed base plus 17572. Every car loop rereads that count on each pass and
 * compares it signed, so a count of zero or below runs no iterations. The later loops read car
 * pointers from a table of 4-byte entries at base plus 3232 and rely on it holding a valid pointer
 * for each counted car.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Function: <c>Cars_StartUp__Fv_Orig</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cars_StartUp__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; the calls below still receive the original IMemory m.
        PSMemory memory = (PSMemory)m;
        // Opens a 72-byte frame. Offsets 48-68 hold saved registers, offsets 32-40 receive three
        // words from Object_GetIMassObjectDimensions, and offsets 16-24 are outgoing stack
        // arguments for Newton_InitBaseNewtonObj.
        uint originalSp = c.SP;
        c.SP = c.SP - 72;
        // When PGXP CPU tracking is on, each register or memory step is mirrored to PgxpCpu using
        // MIPS register numbers: 29 is SP, 31 is RA, 16-20 are S0-S4, 2 and 3 are V0 and V1, and
        // 4-7 are A0-A3. Every later tracking line follows this pattern and must stay next to the
        // step it mirrors.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, originalSp);
        // RA and S0-S4 are saved because this method overwrites them for its loops. The epilogue
        // reloads them from these same offsets, so the offsets must stay in step.
        memory.WriteU32(c.SP + 68U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68U, c.RA);
        memory.WriteU32(c.SP + 64U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64U, c.S4);
        memory.WriteU32(c.SP + 60U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60U, c.S3);
        memory.WriteU32(c.SP + 56U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56U, c.S2);
        memory.WriteU32(c.SP + 52U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52U, c.S1);
        memory.WriteU32(c.SP + 48U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48U, c.S0);
        // Before each call RA is loaded with a fixed value, which is the return address the callee
        // sees in the context; keep each value with its own call site.
        c.RA = 2148053124U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Counters are reset before any car block is reserved.
        Cars_ResetCarCounters__Fv(c, m);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0 = c.V0;
        // V1 points at the shared car block (base plus 17572); its word at offset 964 is the car
        // count.
        c.V1 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 17572, c.V1, originalV0);
        c.V0 = memory.ReadU32(c.V1 + 964U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 964U, c.V0);
        // Signed test: a count of zero or below skips the whole reserve-and-initialize loop and
        // leaves S1 at 0.
        if ((int)c.V0 <= 0)
        {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // S4 keeps the base for reservememadr's first argument, S3 keeps the car block
            // pointer, and S2 is a byte offset that grows by 180 per car.
            c.S4 = 2147811328U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
            c.S2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);
            do
            {
                // Interrupts are polled once at the top of every iteration, so pending interrupt
                // work can run during the long startup loops.
                Interrupts.Poll(c, m);
                uint lui_addend = c.S4;
                // reservememadr gets A0 = S4 + 24948, A1 = 2268 and A2 = 0. Its V0 result is the
                // new per-car block, which is kept in S0 across the next two calls.
                c.A0 = c.S4 + 24948U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 24948, c.A0, lui_addend);
                c.A1 = 2268U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2148053176U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 2268U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148053192U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Cars_Initialize receives the reserved block and the same size, 2268, that was
                // reserved.
                Cars_Initialize__FPci(c, m);
                // The count is reread after the calls, so if a callee changes it, the loop bound
                // follows the new value.
                c.V0 = memory.ReadU32(c.S3 + 964U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
                uint cmpLeft = c.S1;
                uint cmpRight = c.V0;
                c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
                // The block gets a link at offset 648 to its car's 180-byte slot, S3 + 980 + S2,
                // only while the index is still below the count; that test fails only if a callee
                // lowered the count. For car 2 the link is the car block plus 980 + 360, which is
                // 1340. Otherwise V0 is computed but nothing is stored.
                if (c.V0 == 0U)
                {
                    uint baseS3 = c.S3;
                    c.V0 = c.S3 + 980U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 980, c.V0, baseS3);
                }
                else
                {
                    uint baseS3 = c.S3;
                    c.V0 = c.S3 + 980U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 980, c.V0, baseS3);
                    uint addLeft = c.S2;
                    uint addRight = c.V0;
                    c.V0 = addLeft + addRight;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, addLeft, addRight);
                    memory.WriteU32(c.S0 + 648U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 648U, c.V0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148053228U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Runs after the link at offset 648 is written, so that field is already set when
                // the callee reads the block.
                Cars_InitializeCarTablesFlagsAndCounters__FP8Car_tObj(c, m);
                c.V0 = memory.ReadU32(c.S3 + 964U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
                uint prevS1 = c.S1;
                // S1 advances before the test, and the loop ends once S1 is no longer below the
                // count. With a count of 3, the body runs for S1 = 0, 1 and 2.
                c.S1 = c.S1 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
                uint cmpLeft2 = c.S1;
                uint cmpRight2 = c.V0;
                c.V0 = (uint)((int)cmpLeft2 < (int)cmpRight2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft2, cmpRight2);
                if (c.V0 == 0U) break;
                // S2 steps by 180 only when another pass follows. The extra step after the loop
                // leaves S2 at count times 180 on exit, for example 540 for three cars.
                uint prevS2 = c.S2;
                c.S2 = c.S2 + 180U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prevS2);
            } while (true);
            uint lastS2 = c.S2;
            c.S2 = c.S2 + 180U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, lastS2);
        }
        // Second phase: S1 is the object index and S0 walks 576-byte objects starting at base plus
        // 5032.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_2 = c.V0;
        c.S0 = c.V0 + 5032U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 5032, c.S0, originalV0_2);
        do
        {
            Interrupts.Poll(c, m);
            c.RA = 2148053268U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800A6B7C is called on every pass, and its V0 result is the loop bound, compared
            // signed against S1.
            func_800A6B7C(c, m);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                break;
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // Object_GetIMassObjectDimensions gets the index and SP + 32. The three words at
            // SP+32, +36 and +40 are read back afterwards as its output.
            uint prevSp = c.SP;
            c.A1 = c.SP + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prevSp);
            c.RA = 2148053288U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Object_GetIMassObjectDimensions__FiP8coorddef(c, m);
            // Newton_InitBaseNewtonObj takes the current object in A0 and 513, 2621440 and
            // 20971520 in A1-A3. It takes three more arguments in the stack slots at SP+16, +20
            // and +24, following the MIPS convention of passing arguments beyond the fourth on the
            // stack.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 513U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 2621440U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A3 = 20971520U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.V0 = memory.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32U, c.V0);
            // S0 and S1 advance before the call. The call still sees the old object in A0, while
            // the next pass uses the next object; object 3 sits at base + 5032 + 1728.
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 576U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 576, c.S0, prevS0);
            memory.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            c.V0 = memory.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36U, c.V0);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            memory.WriteU32(c.SP + 20U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20U, c.V0);
            c.V0 = memory.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40U, c.V0);
            // The third dimension word gets 65536 added before it is passed on; the first two
            // words are passed unchanged.
            c.V1 = 65536U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint addLeft = c.V0;
            uint addRight = c.V1;
            c.V0 = addLeft + addRight;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addLeft, addRight);
            memory.WriteU32(c.SP + 24U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24U, c.V0);
            c.RA = 2148053348U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_InitBaseNewtonObj__FP13BO_tNewtonObjiiiiii(c, m);
        } while (true);

        // Third phase: S4 is the car block again, used for the count. S3 is a schedule block at a
        // second base minus 3228, and S2 walks the car pointer table at base plus 3232.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_3 = c.V0;
        c.S4 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 17572, c.S4, originalV0_3);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_4 = c.V0;
        c.S3 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -3228, c.S3, originalV0_4);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_5 = c.V0;
        c.S2 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 3232, c.S2, originalV0_5);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S4 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                break;
            }
            // A1 receives the index before S1 is incremented, so Cars_InitCar gets the car pointer
            // and an index counting from 0.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // Car i's pointer is read from table entry i at base + 3232 + 4*i; for example, car 2
            // uses base + 3240.
            c.S0 = memory.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2, c.S0);
            uint prevS2 = c.S2;
            c.S2 = c.S2 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, prevS2);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148053424U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_InitCar__FP8Car_tObji(c, m);
            // S0 survives the call, so the car pointer is still available as A2, the third
            // scheduling argument.
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            // Sched_AddFunction receives the word at offset 16 of the schedule block, the car's
            // word at offset 1220, the car itself and 6. The later loops use the same shape with
            // other offsets and numbers.
            c.A0 = memory.ReadU32(c.S3 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 16U, c.A0);
            c.A1 = memory.ReadU32(c.A2 + 1220U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1220U, c.A1);
            c.A3 = 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148053444U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        // The word at the second base minus 6504 is passed to purgememadr only when it is nonzero.
        // It is then cleared in every case, so this method never passes zero to purgememadr and
        // always leaves that word at 0.
        c.A0 = 2148794368U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = memory.ReadU32(c.A0 - 6504U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6504U, c.A0);
        if (c.A0 != 0U)
        {
            c.RA = 2148053480U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        // The clear comes after the purge, so purgememadr still receives the old value in A0.
        c.At = 2148794368U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 6504U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 6504U, 0U);

        // From here on, each loop resets S1 and reloads S3, S2 and S0 with the car block, the
        // schedule block and the car pointer table, then adds scheduled entries per car. Only the
        // schedule offset, the car field offset, the A3 number and any flag test change from loop
        // to loop.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_6 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_6);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_7 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_7);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_8 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_8);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                // A3 is set on the exit path too, so A3 holds 21 after the loop whichever way it
                // ends.
                c.A3 = 21U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                break;
            }
            c.A3 = 21U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // A2 is this pass's car pointer, passed as the third argument. A1 is the car's word at
            // offset 1228, and A3 is 21.
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            c.A0 = memory.ReadU32(c.S2 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16U, c.A0);
            c.A1 = memory.ReadU32(c.A2 + 1228U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1228U, c.A1);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.RA = 2148053560U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        // Same pattern again, registering the car's word at offset 1236 with 30 on the offset-16
        // schedule word.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_9 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_9);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_10 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_10);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_11 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_11);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A3 = 30U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                break;
            }
            c.A3 = 30U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            c.A0 = memory.ReadU32(c.S2 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16U, c.A0);
            // The car field read here is at offset 1236.
            c.A1 = memory.ReadU32(c.A2 + 1236U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1236U, c.A1);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.RA = 2148053640U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        // Same pattern, registering the car's word at offset 1240 with 30.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_12 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_12);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_13 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_13);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_14 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_14);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A3 = 30U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                break;
            }
            c.A3 = 30U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            c.A0 = memory.ReadU32(c.S2 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16U, c.A0);
            c.A1 = memory.ReadU32(c.A2 + 1240U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1240U, c.A1);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.RA = 2148053720U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        // Same pattern, registering the car's word at offset 1252 with 40.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_15 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_15);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_16 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_16);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_17 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_17);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A3 = 40U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                break;
            }
            c.A3 = 40U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            c.A0 = memory.ReadU32(c.S2 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16U, c.A0);
            c.A1 = memory.ReadU32(c.A2 + 1252U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1252U, c.A1);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.RA = 2148053800U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        // Same pattern, registering the car's word at offset 1256 with 50.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_18 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_18);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_19 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_19);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_20 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_20);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A3 = 50U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                break;
            }
            c.A3 = 50U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            c.A0 = memory.ReadU32(c.S2 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16U, c.A0);
            c.A1 = memory.ReadU32(c.A2 + 1256U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1256U, c.A1);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.RA = 2148053880U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.RA = 2148053896U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Force_StartUp runs after all offset-16 entries are added and before the offset-12 and
        // offset-20 entries below.
        Force_StartUp__Fv(c, m);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_21 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_21);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_22 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_22);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_23 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_23);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                // Both exits leave V0 holding the base 2148597760. The next phase uses V0 without
                // reloading it to form S3, so removing this load would give S3 the wrong base.
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                break;
            }
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            // Bit 0 (mask 1) of the car's word at offset 608 decides whether this car gets an
            // entry. Cars without that bit are skipped, but S0 and S1 still advance.
            c.V0 = memory.ReadU32(c.A2 + 608U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 608U, c.V0);
            uint flags = c.V0;
            c.V0 = c.V0 & 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, flags);
            if (c.V0 != 0U)
            {
                // These entries go to the schedule word at offset 12, together with the car's word
                // at offset 1232 and 25.
                c.A0 = memory.ReadU32(c.S2 + 12U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 12U, c.A0);
                c.A1 = memory.ReadU32(c.A2 + 1232U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1232U, c.A1);
                c.A3 = 25U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 2148053984U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
            }
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
        } while (true);

        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // V0 still holds the base from the previous loop's exit, so S3 becomes the car block at
        // base plus 17572.
        uint originalV0_24 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_24);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_25 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_25);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_26 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_26);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U)
            {
                c.A3 = 30U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                break;
            }
            c.A3 = 30U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            c.A0 = memory.ReadU32(c.S2 + 12U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 12U, c.A0);
            // Every car gets an offset-12 entry with its word at offset 1244 and 30, whatever its
            // flags.
            c.A1 = memory.ReadU32(c.A2 + 1244U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1244U, c.A1);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
            c.RA = 2148054064U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        } while (true);

        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_27 = c.V0;
        c.S3 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, originalV0_27);
        c.V0 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_28 = c.V0;
        c.S2 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -3228, c.S2, originalV0_28);
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_29 = c.V0;
        c.S0 = c.V0 + 3232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, originalV0_29);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 964U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 964U, c.V0);
            uint cmpLeft = c.S1;
            uint cmpRight = c.V0;
            c.V0 = (uint)((int)cmpLeft < (int)cmpRight ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, cmpLeft, cmpRight);
            if (c.V0 == 0U) break;
            c.A2 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
            c.V0 = memory.ReadU32(c.A2 + 608U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 608U, c.V0);
            uint flags = c.V0;
            // Bit 2 (mask 4) of the car's word at offset 608 picks the schedule word: offset 12
            // when set, offset 20 when clear. For example, flags 5 pick offset 12 and flags 1 pick
            // offset 20.
            c.V0 = c.V0 & 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, flags);
            if (c.V0 != 0U)
            {
                c.A0 = memory.ReadU32(c.S2 + 12U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 12U, c.A0);
            }
            else
            {
                c.A0 = memory.ReadU32(c.S2 + 20U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20U, c.A0);
            }
            // The car field at offset 1248 and the number 30 are the same for both schedule
            // choices.
            c.A1 = memory.ReadU32(c.A2 + 1248U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1248U, c.A1);
            c.A3 = 30U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148054176U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prevS0);
            uint prevS1 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
        } while (true);

        // The epilogue restores RA and S0-S4 from the slots written at entry and pops the 72-byte
        // frame, so the caller gets back its SP and saved registers.
        c.RA = memory.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68U, c.RA);
        c.S4 = memory.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64U, c.S4);
        c.S3 = memory.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60U, c.S3);
        c.S2 = memory.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56U, c.S2);
        c.S1 = memory.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52U, c.S1);
        c.S0 = memory.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48U, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 72U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, frameSp);
    }
}
