/*
 * Each _Orig routine builds a 48-byte record in its own 72-byte stack frame and passes it to
 * SPCH_AddEvent. It zeroes twelve words, puts a fixed code (391 to 395, one per routine) in the
 * first word, then copies the word at A0 and, in every routine except func_800946D4_Orig, the word
 * at A1 into the next two words. It points A0 at the record before the call. The public func_
 * wrappers run a hook from __HookSlots when one is registered and fall back to the _Orig body
 * otherwise. When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu by MIPS register number
 * (2 = V0, 3 = V1, 4 = A0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Sends event code 391 with the words at A0 and A1 as the second and third words of the
        /// record. A0 and A1 must hold readable addresses, because their contents are read, not the
        /// pointers themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800945D8_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is some other IMemory, so this
            // body works only with the PSMemory backend.
            PSMemory r = (PSMemory)m;
            uint v1_2;
            uint v0_2;
            uint v0_3;
            uint sp;
            uint sp_0;
            uint sp_3;
            uint sp_4;
            // The old SP is kept so the Pgxp record of the 72-byte drop can carry both the source
            // and the result value.
            sp = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            // RA is saved at SP+64, above the record area (SP+16..SP+63), because setting up the
            // call below overwrites c.RA.
            r.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // V1 counts the remaining stores. Starting at 11 gives twelve stores before it goes
            // negative.
            c.V1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            sp_0 = c.SP;
            // The fill starts at the highest record word, SP+60, and walks down four bytes at a
            // time.
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, sp_0);
            // Trace: the stores hit SP+60, 56, ..., 16. After the twelfth store V1 drops from 0 to
            // -1 and the loop exits, so all of SP+16..SP+63 is zero. Interrupts.Poll runs once
            // before each store, twelve times in all.
            do
            {
                Interrupts.Poll(c, m);
                r.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                v1_2 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, v1_2);
                // The signed view matters. 0 - 1 as uint is 0xFFFFFFFF, which is -1 as int, and
                // that ends the loop. An unsigned test would never fail.
                if (!((int)c.V1 >= 0))
                {
                    break;
                }
                v0_2 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_2);
            } while (true);
            // This leaves V0 at SP+12, but the value is replaced right away by the event code, so
            // the record is unaffected.
            v0_3 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_3);
            c.V0 = 391u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The code overwrites the zero already stored at SP+16, the first word of the record.
            r.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // The word at the A0 address becomes record word two (SP+20). The word at A1 is loaded
            // next and stored at SP+24 only after A0 is repointed; A1 itself is left unchanged.
            c.V0 = r.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            r.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = r.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            sp_3 = c.SP;
            // After this line the caller's A0 is gone. SPCH_AddEvent receives only the record
            // address.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp_3);
            r.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // RA is set to the fixed return address the called routine sees, standing in for a
            // jump-and-link.
            c.RA = 2148091420u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);

            // RA and SP come back in reverse order of the prologue. After SP rises by 72, the
            // record's bytes lie below the stack pointer and later calls may overwrite them.
            c.RA = r.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            sp_4 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, sp_4);
        }
        /// <summary>
        /// Hook slot 761 chooses between a registered replacement and func_8009462C_Orig. Hook code
        /// gets the same CpuContext and IMemory, so it must manage SP and RA itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(761)]
        public static void func_8009462C(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[761]; if (hook != null) { hook(c, m); } else { func_8009462C_Orig(c, m); }
        }
        /// <summary>
        /// Same layout and call as func_800945D8_Orig: twelve zeroed words, then the code, [A0] and
        /// [A1] at SP+16, +20 and +24. Only the code (392) and the fixed return address differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009462C_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            uint v1_2;
            uint v0_2;
            uint v0_3;
            uint sp;
            uint sp_0;
            uint sp_3;
            uint sp_4;
            sp = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            r.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            sp_0 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, sp_0);
            do
            {
                // Poll runs on every pass, as in the other routines, so interrupt handling can run
                // between the twelve stores.
                Interrupts.Poll(c, m);
                r.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                v1_2 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, v1_2);
                if (!((int)c.V1 >= 0))
                {
                    break;
                }
                v0_2 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_2);
            } while (true);
            v0_3 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_3);
            // Event code 392 identifies this routine's records to SPCH_AddEvent.
            c.V0 = 392u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            r.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = r.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            r.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = r.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            sp_3 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp_3);
            r.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // This return address is specific to this call site. Each routine loads its own value
            // here.
            c.RA = 2148091504u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);

            c.RA = r.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            sp_4 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, sp_4);
        }
        /// <summary>
        /// Hook slot 762 overrides func_80094680_Orig when set. A null entry runs the original
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(762)]
        public static void func_80094680(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[762]; if (hook != null) { hook(c, m); } else { func_80094680_Orig(c, m); }
        }
        /// <summary>
        /// Builds the same record with event code 393, copying the words addressed by A0 and A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80094680_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            uint v1_2;
            uint v0_2;
            uint v0_3;
            uint sp;
            uint sp_0;
            uint sp_3;
            uint sp_4;
            sp = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            r.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            sp_0 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, sp_0);
            do
            {
                Interrupts.Poll(c, m);
                r.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                v1_2 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, v1_2);
                if (!((int)c.V1 >= 0))
                {
                    break;
                }
                v0_2 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_2);
            } while (true);
            v0_3 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_3);
            // Code 393 goes in the first record word, ahead of the two copied words.
            c.V0 = 393u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            r.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = r.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            r.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = r.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            sp_3 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp_3);
            r.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 2148091588u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The record at SP+16 is passed through A0. The saved RA at SP+64 lies outside the 48
            // bytes it spans.
            SPCH_AddEvent(c, m);

            c.RA = r.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            sp_4 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, sp_4);
        }
        /// <summary>
        /// Hook slot 763 redirects calls to func_800946D4_Orig's replacement when one is installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(763)]
        public static void func_800946D4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[763]; if (hook != null) { hook(c, m); } else { func_800946D4_Orig(c, m); }
        }
        /// <summary>
        /// Unlike its neighbours, this routine copies only the word at A0. A1 is never read, so the
        /// third record word (SP+24) keeps the zero from the fill loop and the record carries one
        /// data word after code 394.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800946D4_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            uint v1_2;
            uint v0_2;
            uint v0_3;
            uint sp;
            uint sp_0;
            uint sp_3;
            uint sp_4;
            sp = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            r.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            sp_0 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, sp_0);
            do
            {
                Interrupts.Poll(c, m);
                r.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                v1_2 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, v1_2);
                if (!((int)c.V1 >= 0))
                {
                    break;
                }
                v0_2 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_2);
            } while (true);
            v0_3 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_3);
            // Code 394 marks the single-argument record.
            c.V0 = 394u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            r.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // Only this load feeds the record. There is no second load from A1, and A0 is
            // repointed right after it.
            c.V0 = r.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            sp_3 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp_3);
            // This store fills SP+20. Because SP+24 was zeroed by the loop, a consumer reading
            // three words sees 394, [A0], 0.
            r.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            // The return address here is smaller than in the other routines, matching this
            // routine's shorter body.
            c.RA = 2148091660u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);

            c.RA = r.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            sp_4 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, sp_4);
        }
        /// <summary>
        /// Hook slot 764 decides whether func_8009471C_Orig or a registered hook handles the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(764)]
        public static void func_8009471C(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[764]; if (hook != null) { hook(c, m); } else { func_8009471C_Orig(c, m); }
        }
        /// <summary>
        /// Same record pattern with event code 395, copying both the word at A0 and the word at A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009471C_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            uint v1_2;
            uint v0_2;
            uint v0_3;
            uint sp;
            uint sp_0;
            uint sp_3;
            uint sp_4;
            sp = c.SP;
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp);
            r.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            c.V1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            sp_0 = c.SP;
            c.V0 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, sp_0);
            do
            {
                Interrupts.Poll(c, m);
                r.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                v1_2 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, v1_2);
                if (!((int)c.V1 >= 0))
                {
                    break;
                }
                v0_2 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_2);
            } while (true);
            v0_3 = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, v0_3);
            // Code 395 is the highest in the 391 to 395 range used by these routines.
            c.V0 = 395u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            r.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = r.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            r.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            // The word at A1 is held in V0 while A0 is repointed, then stored at SP+24.
            c.V0 = r.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            sp_3 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp_3);
            r.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // Fixed return address for this call site, loaded just before SPCH_AddEvent.
            c.RA = 2148091744u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);

            c.RA = r.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            sp_4 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, sp_4);
        }
        /// <summary>
        /// Hook slot 765 works like the other wrappers: a non-null entry replaces
        /// func_80094770_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(765)]
        public static void func_80094770(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[765]; if (hook != null) { hook(c, m); } else { func_80094770_Orig(c, m); }
        }
    }
}
