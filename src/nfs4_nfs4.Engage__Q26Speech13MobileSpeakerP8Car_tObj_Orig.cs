/*
 * Runs the engage step for a speaker object, passed in A0, against the car pointer passed in A1,
 * using a CpuContext register file and a PSMemory. It saves the callee registers in a 64-byte
 * stack frame, then asks the speaker for its current car through a table call. If that car differs
 * from A1, EngageOtherCar moves the speaker to the new car, places it in a queue linked through
 * offset 72, and builds one of several speech requests. Otherwise EngageSameCar re-announces only
 * when a global word is zero and a measured value is under 352. Every load, store and arithmetic
 * step goes through local helpers that also report to Pgxp tracking when it is on.
 */
namespace Recompiled
{
    using Recompiled;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
    using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

    #pragma warning disable CS8981
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects S2-free inputs in A0 and A1 per the usual MIPS register roles (2=V0, 3=V1,
        /// 4-7=A0-A3, 16-19=S0-S3, 29=SP, 31=RA, the numbers the helpers pass to Pgxp). It returns
        /// nothing in C# terms; its effects are memory writes and the routines it calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Engage__Q26Speech13MobileSpeakerP8Car_tObj_Orig(CpuContext ctx, IMemory mm)
        {
            // The cast throws if mm is not a PSMemory; mem is used for this method's own reads and
            // writes, while mm itself is handed on to every callee.
            var mem = (PSMemory)mm;

            // Reads a 32-bit word and, when Pgxp.CpuTracking is set, tells PgxpCpu which register
            // rt received it so tracked values follow the load.
            uint Lw(int rt, uint addr)
            {
                uint value = mem.ReadU32(addr);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(rt, addr, value);
                return value;
            }

            // Sign-extends the halfword, so 0xFFF8 becomes 0xFFFFFFF8; the table offsets read with
            // it can therefore be negative, and Addu then subtracts them with wraparound.
            uint Lh(int rt, uint addr)
            {
                uint value = (uint)(short)mem.ReadU16(addr);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(rt, addr, value);
                return value;
            }

            // The store happens first; tracking is only told afterwards, with the register the
            // value came from.
            void Sw(int rt, uint addr, uint value)
            {
                mem.WriteU32(addr, value);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(rt, addr, value);
            }

            // Returns value unchanged; the only effect is telling Pgxp that register rd now holds
            // what rs held.
            uint Move(int rd, int rs, uint value)
            {
                if (Pgxp.CpuTracking) PgxpCpu.Move(rd, rs, value);
                return value;
            }

            // Marks register rt as a plain constant for tracking, which drops any tracked value it
            // carried.
            uint Const(int rt, uint value)
            {
                if (Pgxp.CpuTracking) PgxpCpu.Const(rt, value);
                return value;
            }

            // Unsigned addition that wraps on overflow, as C# uint arithmetic does outside a
            // checked context.
            uint Addu(int rd, int rs, int rt, uint a, uint b)
            {
                uint value = a + b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd, rs, rt, value, a, b);
                return value;
            }

            // The short immediate is sign-extended before the add, so imm -64 adds 0xFFFFFFC0 and
            // leaves src - 64.
            uint Addiu(int rt, int rs, short imm, uint src)
            {
                uint value = unchecked(src + (uint)imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(rt, rs, imm, value, src);
                return value;
            }

            // The ushort immediate is zero-extended, so only the low 16 bits of src can survive;
            // mask 512 keeps just bit 9.
            uint Andi(int rt, int rs, ushort imm, uint src)
            {
                uint value = src & imm;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(rt, rs, imm, value, src);
                return value;
            }

            // Signed compare: src 383 against 384 gives 1, 384 gives 0, and any value with the top
            // bit set reads as negative and gives 1.
            uint Slti(int rt, int rs, short imm, uint src)
            {
                uint value = (int)src < imm ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(rt, rs, imm, value, src);
                return value;
            }

            // Unsigned compare against the zero-extended immediate; with imm 1 it yields 1 exactly
            // when src is 0.
            uint Sltiu(int rt, int rs, ushort imm, uint src)
            {
                uint value = src < imm ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(rt, rs, imm, value, src);
                return value;
            }

            // Unsigned compare: with a = 0 the result is 1 for any nonzero b.
            uint Sltu(int rd, int rs, int rt, uint a, uint b)
            {
                uint value = a < b ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(rd, rs, rt, value, a, b);
                return value;
            }

            // Sets RA before a direct call so the callee sees the return address it would after a
            // jump-and-link; register 31 is marked constant for tracking.
            void Link(uint returnAddress)
            {
                ctx.RA = returnAddress;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            }

            // Indirect call: RA is set, then Dispatcher.Call looks up and runs whatever routine
            // sits at target, which is only known at run time from a table in memory.
            void CallVia(uint returnAddress, uint target)
            {
                ctx.RA = returnAddress;
                Dispatcher.Call(ctx, mm, target);
            }

            // Speaker is moved to another car: relink it and pick the matching announcement.
            bool EngageOtherCar()
            {
                // Recurring pattern: the word at S2+76 points to a table whose entries pair a
                // signed halfword at offset n with a routine address at n+4; A0 becomes S2 plus
                // that halfword and the routine is called, its result coming back in V0.
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                // S1, the car passed in, is stored at S2+100 before the +220 entry is called, and
                // SetCar then receives that call's result rather than S1.
                Sw(17, ctx.S2 + 100u, ctx.S1);
                ctx.A0 = Lh(4, ctx.V0 + 216u);
                ctx.V0 = Lw(2, ctx.V0 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098848u, ctx.V0);
                ctx.A0 = Move(4, 18, ctx.S2);
                ctx.A1 = Move(5, 2, ctx.V0);
                Link(0x80098854u);
                SetCar__Q26Speech7SpeakerP8Car_tObj(ctx, mm);
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 200u);
                ctx.V0 = Lw(2, ctx.V0 + 204u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098870u, ctx.V0);
                // The +204 entry returns an object whose word at offset 608 is tested as flags.
                ctx.V0 = Lw(2, ctx.V0 + 608u);
                ctx.V0 = Andi(2, 2, 512, ctx.V0);
                // Bit 512 clear takes the speaker out of the queue before going on; bit 512 set
                // leaves the queue as it is.
                if (ctx.V0 == 0u)
                {
                    Link(0x8009888Cu);
                    Dispatch__6Speech(ctx, mm);
                    // Unlink this speaker from the queue.
                    while (true)
                    {
                        // Interrupts.Poll runs on each pass, since the walk lasts as long as the
                        // queue is.
                        Interrupts.Poll(ctx, mm);
                        ctx.V1 = Move(3, 2, ctx.V0);
                        ctx.V0 = Lw(2, ctx.V1 + 72u);
                        if (ctx.V0 == 0u) break;
                        // The object returned by Dispatch__6Speech serves as the head node, so the
                        // walk starts at its +72 word; a queue without S2 ends at a zero link and
                        // changes nothing.
                        if (ctx.V0 == ctx.S2)
                        {
                            ctx.V0 = Lw(2, ctx.S2 + 72u);
                            Sw(2, ctx.V1 + 72u, ctx.V0);
                            // After unlinking, S2's own link is cleared so it no longer points
                            // into the queue.
                            Sw(0, ctx.S2 + 72u, 0u);
                            break;
                        }
                    }
                }
                Link(0x800988C0u);
                Dispatch__6Speech(ctx, mm);
                // Compares the first queued speaker with S2; S0 is zeroed here and becomes the
                // condition for the insert-at-front branch further down.
                ctx.V0 = Lw(2, ctx.V0 + 72u);
                ctx.S0 = Move(16, 0, 0u);
                if (ctx.V0 == ctx.S2)
                {
                    ctx.V0 = Lw(2, ctx.S2 + 76u);
                    ctx.A0 = Lh(4, ctx.V0 + 200u);
                    ctx.V0 = Lw(2, ctx.V0 + 204u);
                    ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                    CallVia(0x800988ECu, ctx.V0);
                    ctx.V0 = Lw(2, ctx.V0 + 608u);
                    ctx.V0 = Andi(2, 2, 512, ctx.V0);
                    // With bit 512 clear this path ends without speech; main then only restores
                    // registers.
                    if (ctx.V0 == 0u) return false;
                    Link(0x80098908u);
                    Dispatch__6Speech(ctx, mm);
                    ctx.V1 = Lw(3, ctx.V0 + 76u);
                    ctx.A1 = Move(5, 17, ctx.S1);
                    ctx.A0 = Lh(4, ctx.V1 + 8u);
                    ctx.V1 = Lw(3, ctx.V1 + 12u);
                    ctx.A0 = Addu(4, 2, 4, ctx.V0, ctx.A0);
                    CallVia(0x80098924u, ctx.V1);
                    // Same copy as in the prologue: the word at S2+96 is written to offset 908 of
                    // the object whose pointer sits at GP+2108.
                    ctx.V1 = Lw(3, ctx.GP + 2108u);
                    ctx.V0 = Lw(2, ctx.S2 + 96u);
                    Sw(2, ctx.V1 + 908u, ctx.V0);
                    ctx.V0 = Lw(2, ctx.S2 + 76u);
                    ctx.A0 = Lh(4, ctx.V0 + 240u);
                    ctx.V0 = Lw(2, ctx.V0 + 244u);
                    ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                    CallVia(0x80098950u, ctx.V0);
                    // The word at offset 4 of the +244 result is kept at S2+60 and passed on as A1
                    // to the reply request.
                    ctx.V0 = Lw(2, ctx.V0 + 4u);
                    ctx.V1 = Lw(3, ctx.S2 + 76u);
                    Sw(2, ctx.S2 + 60u, ctx.V0);
                    ctx.A0 = Lh(4, ctx.V1 + 216u);
                    ctx.V0 = Lw(2, ctx.V1 + 220u);
                    ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                    CallVia(0x80098970u, ctx.V0);
                    ctx.A0 = Move(4, 18, ctx.S2);
                    ctx.A1 = Move(5, 2, ctx.V0);
                    Link(0x8009897Cu);
                    FindLocation__Q26Speech7SpeakerP8Car_tObj(ctx, mm);
                    // A0-A3 carry the first four arguments; SP+16 onward carry the rest, in the
                    // o32 convention the stack frame of 64 bytes leaves room for.
                    ctx.A0 = Addiu(4, 18, 80, ctx.S2);
                    ctx.A2 = Addiu(6, 18, 8, ctx.S2);
                    ctx.A1 = Lw(5, ctx.S2 + 60u);
                    ctx.A3 = Lw(7, ctx.S2 + 48u);
                    ctx.V1 = Lw(3, ctx.S2 + 52u);
                    ctx.V0 = Addiu(2, 18, 4, ctx.S2);
                    Sw(2, ctx.SP + 16u, ctx.V0);
                    ctx.V0 = Addiu(2, 18, 28, ctx.S2);
                    Sw(18, ctx.SP + 20u, ctx.S2);
                    Sw(2, ctx.SP + 28u, ctx.V0);
                    Sw(3, ctx.SP + 24u, ctx.V1);
                    Link(0x800989ACu);
                    SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_REPLY(ctx, mm);
                    return true;
                }

                // If the +164 entry returns nonzero, this car has bit 4 set, and the queue is not
                // empty, the first queued speaker's flag bit 64 decides S0.
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 160u);
                ctx.V0 = Lw(2, ctx.V0 + 164u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x800989D0u, ctx.V0);
                if (ctx.V0 != 0u)
                {
                    ctx.V0 = Lw(2, ctx.S2 + 76u);
                    ctx.A0 = Lh(4, ctx.V0 + 216u);
                    ctx.V0 = Lw(2, ctx.V0 + 220u);
                    ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                    CallVia(0x800989F4u, ctx.V0);
                    ctx.V0 = Lw(2, ctx.V0 + 608u);
                    ctx.V0 = Andi(2, 2, 4, ctx.V0);
                    if (ctx.V0 != 0u)
                    {
                        Link(0x80098A10u);
                        Dispatch__6Speech(ctx, mm);
                        ctx.V0 = Lw(2, ctx.V0 + 72u);
                        if (ctx.V0 != 0u)
                        {
                            Link(0x80098A28u);
                            Dispatch__6Speech(ctx, mm);
                            ctx.V1 = Lw(3, ctx.V0 + 72u);
                            ctx.V0 = Lw(2, ctx.V1 + 76u);
                            ctx.A0 = Lh(4, ctx.V0 + 200u);
                            ctx.V0 = Lw(2, ctx.V0 + 204u);
                            ctx.A0 = Addu(4, 3, 4, ctx.V1, ctx.A0);
                            CallVia(0x80098A4Cu, ctx.V0);
                            ctx.V0 = Lw(2, ctx.V0 + 608u);
                            ctx.V0 = Andi(2, 2, 64, ctx.V0);
                            // S0 becomes 1 only when bit 64 is clear, since Sltiu with 1 tests for
                            // zero.
                            ctx.S0 = Sltiu(16, 2, 1, ctx.V0);
                        }
                    }
                }
                // Inserts S2 at the front: S2's link takes the old first speaker, then the head's
                // link takes S2.
                if (ctx.S0 != 0u)
                {
                    Link(0x80098A6Cu);
                    Dispatch__6Speech(ctx, mm);
                    ctx.V0 = Lw(2, ctx.V0 + 72u);
                    Sw(2, ctx.S2 + 72u, ctx.V0);
                    Link(0x80098A78u);
                    Dispatch__6Speech(ctx, mm);
                    Sw(18, ctx.V0 + 72u, ctx.S2);
                    ctx.V0 = Lw(2, ctx.S2 + 20u);
                    // A nonzero word at S2+20 stops here with S2 already queued; no intro is made.
                    if (ctx.V0 != 0u) return false;
                    ctx.V0 = Lw(2, ctx.S2 + 76u);
                    ctx.A0 = Lh(4, ctx.V0 + 240u);
                    ctx.V0 = Lw(2, ctx.V0 + 244u);
                    ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                    CallVia(0x80098AA8u, ctx.V0);
                    ctx.S0 = Addiu(16, 18, 80, ctx.S2);
                    ctx.A0 = Move(4, 16, ctx.S0);
                    // This intro reads the word at offset 0 of the +244 result, while the later
                    // intro reads offset 4.
                    ctx.A1 = Lw(5, ctx.V0);
                    ctx.A2 = Lw(6, ctx.S2 + 56u);
                    ctx.A3 = Addiu(7, 18, 24, ctx.S2);
                    Sw(5, ctx.S2 + 60u, ctx.A1);
                    Link(0x80098AC4u);
                    SPCHNFS_C_A_INTRO(ctx, mm);
                    Link(0x80098ACCu);
                    SPCH_PlaySpeech(ctx, mm);
                    ctx.A0 = Move(4, 16, ctx.S0);
                    Link(0x80098AD4u);
                    // Receives S2+80, the same pointer passed as the first argument to the intro.
                    func_800947B8(ctx, mm);
                    return true;
                }

                // S0 is reset so the following tests start from "append at end"; S3 keeps the head
                // object for the append walk.
                ctx.S0 = Move(16, 0, 0u);
                Link(0x80098AE4u);
                Dispatch__6Speech(ctx, mm);
                ctx.S3 = Move(19, 2, ctx.V0);
                Link(0x80098AECu);
                Dispatch__6Speech(ctx, mm);
                ctx.V0 = Lw(2, ctx.V0 + 72u);
                if (ctx.V0 != 0u)
                {
                    Link(0x80098B04u);
                    Dispatch__6Speech(ctx, mm);
                    ctx.V1 = Lw(3, ctx.V0 + 72u);
                    ctx.V0 = Lw(2, ctx.V1 + 76u);
                    ctx.A0 = Lh(4, ctx.V0 + 216u);
                    ctx.V0 = Lw(2, ctx.V0 + 220u);
                    ctx.A0 = Addu(4, 3, 4, ctx.V1, ctx.A0);
                    CallVia(0x80098B28u, ctx.V0);
                    // Only a nonzero result from the first queued speaker's +220 entry leads to
                    // comparing flag bit 4 of both cars.
                    if (ctx.V0 != 0u)
                    {
                        Link(0x80098B38u);
                        Dispatch__6Speech(ctx, mm);
                        ctx.V1 = Lw(3, ctx.V0 + 72u);
                        ctx.V0 = Lw(2, ctx.V1 + 76u);
                        ctx.A0 = Lh(4, ctx.V0 + 216u);
                        ctx.V0 = Lw(2, ctx.V0 + 220u);
                        ctx.A0 = Addu(4, 3, 4, ctx.V1, ctx.A0);
                        CallVia(0x80098B5Cu, ctx.V0);
                        ctx.V0 = Lw(2, ctx.V0 + 608u);
                        ctx.V0 = Andi(2, 2, 4, ctx.V0);
                        if (ctx.V0 == 0u)
                        {
                            ctx.V0 = Lw(2, ctx.S2 + 76u);
                            ctx.A0 = Lh(4, ctx.V0 + 216u);
                            ctx.V0 = Lw(2, ctx.V0 + 220u);
                            ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                            CallVia(0x80098B8Cu, ctx.V0);
                            ctx.V0 = Lw(2, ctx.V0 + 608u);
                            ctx.V0 = Andi(2, 2, 4, ctx.V0);
                            // S0 is still zero from above, so this gives 1 exactly when this
                            // speaker's car has bit 4 set, while the first queued speaker's car
                            // has it clear.
                            ctx.S0 = Sltu(16, 16, 2, ctx.S0, ctx.V0);
                        }
                    }
                }
                // S0 set puts S2 at the front; otherwise it goes at the end.
                if (ctx.S0 != 0u)
                {
                    Link(0x80098BACu);
                    Dispatch__6Speech(ctx, mm);
                    ctx.V0 = Lw(2, ctx.V0 + 72u);
                    Sw(2, ctx.S2 + 72u, ctx.V0);
                    Link(0x80098BB8u);
                    Dispatch__6Speech(ctx, mm);
                    Sw(18, ctx.V0 + 72u, ctx.S2);
                }
                else
                {
                    // Append this speaker at the end of the queue.
                    while (true)
                    {
                        // Stops at the first node whose +72 link is zero; with an empty queue that
                        // node is the head object itself, so S2 becomes the first entry.
                        Interrupts.Poll(ctx, mm);
                        ctx.V0 = Lw(2, ctx.S3 + 72u);
                        if (ctx.V0 == 0u) break;
                        ctx.S3 = Move(19, 2, ctx.V0);
                    }
                    Sw(18, ctx.S3 + 72u, ctx.S2);
                }
                // Past this point S2 is queued in every case; a nonzero word at S2+20 skips all
                // speech.
                ctx.V0 = Lw(2, ctx.S2 + 20u);
                if (ctx.V0 != 0u) return false;

                ctx.S0 = Move(16, 0, 0u);
                Link(0x80098BF4u);
                Dispatch__6Speech(ctx, mm);
                ctx.V1 = Lw(3, ctx.V0 + 76u);
                ctx.A1 = Move(5, 17, ctx.S1);
                ctx.A0 = Lh(4, ctx.V1 + 144u);
                ctx.V1 = Lw(3, ctx.V1 + 148u);
                ctx.A0 = Addu(4, 2, 4, ctx.V0, ctx.A0);
                CallVia(0x80098C10u, ctx.V1);
                // inRange stays true when the +148 call returns zero, so the +172 measurement is
                // only checked when that call returns nonzero.
                bool inRange = true;
                if (ctx.V0 != 0u)
                {
                    Link(0x80098C20u);
                    Dispatch__6Speech(ctx, mm);
                    ctx.V1 = Lw(3, ctx.V0 + 76u);
                    ctx.A0 = Lh(4, ctx.V1 + 168u);
                    ctx.V1 = Lw(3, ctx.V1 + 172u);
                    ctx.A0 = Addu(4, 2, 4, ctx.V0, ctx.A0);
                    CallVia(0x80098C3Cu, ctx.V1);
                    // Example: a +172 result of 383 gives 1 and continues, 384 gives 0 and returns
                    // false.
                    ctx.V0 = Slti(2, 2, 384, ctx.V0);
                    inRange = ctx.V0 != 0u;
                }
                if (inRange) ctx.S0 = Const(16, 1u);
                if (ctx.S0 == 0u) return false;

                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 240u);
                ctx.V0 = Lw(2, ctx.V0 + 244u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098C70u, ctx.V0);
                // S3 holds S2+80 across the calls below and is reloaded into A0 before the final
                // request.
                ctx.S3 = Addiu(19, 18, 80, ctx.S2);
                ctx.A0 = Move(4, 19, ctx.S3);
                ctx.A1 = Lw(5, ctx.V0 + 4u);
                ctx.A2 = Lw(6, ctx.S2 + 56u);
                ctx.A3 = Addiu(7, 18, 24, ctx.S2);
                Sw(5, ctx.S2 + 60u, ctx.A1);
                Link(0x80098C8Cu);
                SPCHNFS_C_A_INTRO(ctx, mm);
                Link(0x80098C94u);
                SPCH_PlaySpeech(ctx, mm);
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 216u);
                ctx.V0 = Lw(2, ctx.V0 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098CB0u, ctx.V0);
                ctx.A0 = Move(4, 18, ctx.S2);
                ctx.A1 = Move(5, 2, ctx.V0);
                Link(0x80098CBCu);
                FindLocation__Q26Speech7SpeakerP8Car_tObj(ctx, mm);
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 216u);
                ctx.V0 = Lw(2, ctx.V0 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098CD8u, ctx.V0);
                ctx.A0 = Move(4, 18, ctx.S2);
                ctx.A1 = Move(5, 2, ctx.V0);
                Link(0x80098CE4u);
                // SetSpeed gets the car from a fresh +220 call, like FindLocation just before it.
                SetSpeed__Q26Speech13MobileSpeakerP8Car_tObj(ctx, mm);
                Link(0x80098CECu);
                Dispatch__6Speech(ctx, mm);
                // S1 is set to the address of the head object's table entry at +144, so S1+4 is
                // the routine address used after A0 is adjusted by the halfword at +144.
                ctx.S0 = Move(16, 2, ctx.V0);
                ctx.V0 = Lw(2, ctx.S0 + 76u);
                ctx.A1 = Lw(5, ctx.S2 + 76u);
                ctx.S1 = Addiu(17, 2, 144, ctx.V0);
                ctx.A0 = Lh(4, ctx.A1 + 216u);
                ctx.V1 = Lh(3, ctx.V0 + 144u);
                ctx.V0 = Lw(2, ctx.A1 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                ctx.S0 = Addu(16, 16, 3, ctx.S0, ctx.V1);
                CallVia(0x80098D14u, ctx.V0);
                ctx.A0 = Move(4, 16, ctx.S0);
                ctx.V1 = Lw(3, ctx.S1 + 4u);
                ctx.A1 = Move(5, 2, ctx.V0);
                // Calls the head object's +148 entry with this speaker's car in A1; its result
                // picks between the two requests below.
                CallVia(0x80098D28u, ctx.V1);
                ctx.A0 = Move(4, 19, ctx.S3);
                // Both requests take S2+80 as A0; they differ in how the remaining fields of S2
                // fill A3 and the stack slots.
                if (ctx.V0 != 0u)
                {
                    ctx.A1 = Addiu(5, 18, 8, ctx.S2);
                    ctx.A3 = Addiu(7, 18, 4, ctx.S2);
                    ctx.A2 = Lw(6, ctx.S2 + 48u);
                    ctx.V1 = Lw(3, ctx.S2 + 52u);
                    ctx.V0 = Addiu(2, 18, 32, ctx.S2);
                    Sw(18, ctx.SP + 16u, ctx.S2);
                    Sw(2, ctx.SP + 24u, ctx.V0);
                    Sw(3, ctx.SP + 20u, ctx.V1);
                    Link(0x80098D54u);
                    SPCHNFS_C_D_PERP_SIGHTED(ctx, mm);
                }
                else
                {
                    // This form has four stack arguments, from SP+16 to SP+32, against three for
                    // the other.
                    ctx.A1 = Addiu(5, 18, 8, ctx.S2);
                    ctx.A3 = Move(7, 18, ctx.S2);
                    ctx.A2 = Lw(6, ctx.S2 + 48u);
                    ctx.V1 = Lw(3, ctx.S2 + 52u);
                    ctx.T0 = Lw(8, ctx.S2 + 88u);
                    ctx.V0 = Addiu(2, 18, 4, ctx.S2);
                    Sw(2, ctx.SP + 20u, ctx.V0);
                    ctx.V0 = Addiu(2, 18, 84, ctx.S2);
                    Sw(2, ctx.SP + 28u, ctx.V0);
                    ctx.V0 = Addiu(2, 18, 32, ctx.S2);
                    Sw(2, ctx.SP + 32u, ctx.V0);
                    Sw(3, ctx.SP + 16u, ctx.V1);
                    Sw(8, ctx.SP + 24u, ctx.T0);
                    Link(0x80098D94u);
                    SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR(ctx, mm);
                }
                // The request built by either branch is played before the queue is touched.
                Link(0x80098D9Cu);
                SPCH_PlaySpeech(ctx, mm);
                Link(0x80098DA4u);
                Dispatch__6Speech(ctx, mm);
                // S3 keeps the head's current first link so it can be put back at the end.
                ctx.S3 = Lw(19, ctx.V0 + 72u);
                Link(0x80098DB0u);
                Dispatch__6Speech(ctx, mm);
                // S2 stands at the front of the queue only for the call through the head object's
                // +8/+12 entry; its own link is left as it was.
                Sw(18, ctx.V0 + 72u, ctx.S2);
                Link(0x80098DB8u);
                Dispatch__6Speech(ctx, mm);
                ctx.S0 = Move(16, 2, ctx.V0);
                ctx.V0 = Lw(2, ctx.S0 + 76u);
                ctx.A1 = Lw(5, ctx.S2 + 76u);
                ctx.S1 = Addiu(17, 2, 8, ctx.V0);
                ctx.A0 = Lh(4, ctx.A1 + 216u);
                ctx.V1 = Lh(3, ctx.V0 + 8u);
                ctx.V0 = Lw(2, ctx.A1 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                ctx.S0 = Addu(16, 16, 3, ctx.S0, ctx.V1);
                CallVia(0x80098DE0u, ctx.V0);
                ctx.A0 = Move(4, 16, ctx.S0);
                ctx.V1 = Lw(3, ctx.S1 + 4u);
                ctx.A1 = Move(5, 2, ctx.V0);
                // Gets A0 from the head object adjusted by the halfword at +8 and A1 from this
                // speaker's car.
                CallVia(0x80098DF4u, ctx.V1);
                Link(0x80098DFCu);
                Dispatch__6Speech(ctx, mm);
                // Restores the first link saved in S3, undoing the temporary change; false means
                // main plays nothing more.
                Sw(19, ctx.V0 + 72u, ctx.S3);
                return false;
            }

            // Speaker stays on the same car: only announce again when it is close enough.
            bool EngageSameCar()
            {
                // Reads offset 904 of the object whose pointer sits at GP+2108; V1 is zeroed so a
                // nonzero word there returns false.
                ctx.V0 = Lw(2, ctx.GP + 2108u);
                ctx.V0 = Lw(2, ctx.V0 + 904u);
                ctx.V1 = Move(3, 0, 0u);
                if (ctx.V0 == 0u)
                {
                    Link(0x80098E24u);
                    Dispatch__6Speech(ctx, mm);
                    ctx.V1 = Lw(3, ctx.V0 + 76u);
                    ctx.A0 = Lh(4, ctx.V1 + 168u);
                    ctx.V1 = Lw(3, ctx.V1 + 172u);
                    ctx.A0 = Addu(4, 2, 4, ctx.V0, ctx.A0);
                    CallVia(0x80098E40u, ctx.V1);
                    // Example: a +172 result of 351 gives 1 and goes on to speak, 352 gives 0 and
                    // returns false.
                    ctx.V1 = Slti(3, 2, 352, ctx.V0);
                }
                if (ctx.V1 == 0u) return false;

                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 216u);
                ctx.V0 = Lw(2, ctx.V0 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098E68u, ctx.V0);
                ctx.A0 = Move(4, 18, ctx.S2);
                ctx.A1 = Move(5, 2, ctx.V0);
                Link(0x80098E74u);
                // SetCar gets the result of the +220 call made just before.
                SetCar__Q26Speech7SpeakerP8Car_tObj(ctx, mm);
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 240u);
                ctx.V0 = Lw(2, ctx.V0 + 244u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098E90u, ctx.V0);
                // S0 holds S2+80 through the intro and FindLocation calls and is reused as A0 for
                // func_80094430.
                ctx.S0 = Addiu(16, 18, 80, ctx.S2);
                ctx.A0 = Move(4, 16, ctx.S0);
                ctx.A1 = Lw(5, ctx.V0 + 4u);
                ctx.A2 = Lw(6, ctx.S2 + 56u);
                ctx.A3 = Addiu(7, 18, 24, ctx.S2);
                Sw(5, ctx.S2 + 60u, ctx.A1);
                Link(0x80098EACu);
                SPCHNFS_C_A_INTRO(ctx, mm);
                Link(0x80098EB4u);
                SPCH_PlaySpeech(ctx, mm);
                ctx.V0 = Lw(2, ctx.S2 + 76u);
                ctx.A0 = Lh(4, ctx.V0 + 216u);
                ctx.V0 = Lw(2, ctx.V0 + 220u);
                ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
                CallVia(0x80098ED0u, ctx.V0);
                ctx.A0 = Move(4, 18, ctx.S2);
                ctx.A1 = Move(5, 2, ctx.V0);
                Link(0x80098EDCu);
                FindLocation__Q26Speech7SpeakerP8Car_tObj(ctx, mm);
                // A3 holds S2 and is also used as the base for the loads at 48 and 52 and for
                // S2+4.
                ctx.A0 = Move(4, 16, ctx.S0);
                ctx.A1 = Addiu(5, 18, 8, ctx.S2);
                ctx.A3 = Move(7, 18, ctx.S2);
                ctx.A2 = Lw(6, ctx.A3 + 48u);
                ctx.V1 = Lw(3, ctx.A3 + 52u);
                ctx.V0 = Addiu(2, 7, 4, ctx.A3);
                Sw(2, ctx.SP + 20u, ctx.V0);
                Sw(3, ctx.SP + 16u, ctx.V1);
                Link(0x80098F00u);
                // Returning true makes main call SPCH_PlaySpeech after this request.
                func_80094430(ctx, mm);
                return true;
            }

            // V1 holds the pointer at GP+2108 for the store at 548, made after S2 is set.
            ctx.V1 = Lw(3, ctx.GP + 2108u);
            // Opens a 64-byte frame; RA and S0-S3 go to SP+40 through SP+56, and the epilogue
            // reloads them from the same slots.
            ctx.SP = Addiu(29, 29, -64, ctx.SP);
            Sw(18, ctx.SP + 48u, ctx.S2);
            // S2 holds the speaker and S1 the car for the whole call, and the helpers read both
            // through the captured ctx.
            ctx.S2 = Move(18, 4, ctx.A0);
            Sw(31, ctx.SP + 56u, ctx.RA);
            Sw(19, ctx.SP + 52u, ctx.S3);
            Sw(17, ctx.SP + 44u, ctx.S1);
            Sw(16, ctx.SP + 40u, ctx.S0);
            // The word at S2+96 is copied to offset 908 of the global object before anything else
            // runs.
            ctx.V0 = Lw(2, ctx.S2 + 96u);
            ctx.S1 = Move(17, 5, ctx.A1);
            Sw(2, ctx.V1 + 908u, ctx.V0);
            ctx.V1 = Lw(3, ctx.S2 + 76u);
            ctx.V0 = Const(2, 1u);
            // Sets the word at S2+68 to 1 on every call, whichever path follows.
            Sw(2, ctx.S2 + 68u, ctx.V0);
            ctx.A0 = Lh(4, ctx.V1 + 216u);
            ctx.V0 = Lw(2, ctx.V1 + 220u);
            ctx.A0 = Addu(4, 18, 4, ctx.S2, ctx.A0);
            // Gets the speaker's current car from its +220 table entry; the compare below is
            // against this value.
            CallVia(0x80098824u, ctx.V0);

            // Both helpers change S0, S1 and S3 freely, which is why they were saved in the frame.
            bool playSpeech = ctx.S1 != ctx.V0 ? EngageOtherCar() : EngageSameCar();
            // A true result adds one more SPCH_PlaySpeech call; false skips it.
            if (playSpeech)
            {
                Link(0x80098F08u);
                SPCH_PlaySpeech(ctx, mm);
            }

            // RA is reloaded before SP is restored, since both come from the frame at the old SP.
            ctx.RA = Lw(31, ctx.SP + 56u);
            ctx.S3 = Lw(19, ctx.SP + 52u);
            ctx.S2 = Lw(18, ctx.SP + 48u);
            ctx.S1 = Lw(17, ctx.SP + 44u);
            ctx.S0 = Lw(16, ctx.SP + 40u);
            ctx.SP = Addiu(29, 29, 64, ctx.SP);
        }
    }
}
