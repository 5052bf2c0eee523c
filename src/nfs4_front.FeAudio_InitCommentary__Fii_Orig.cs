/*
 * Runs three front-end routines against an emulated MIPS CPU state and guest memory: commentary
 * setup, commentary teardown, and a reset of a car-manager object's tables. Setup fills a record
 * at 0x800519D0 and formats text into the buffer at 0x800519F8 with sprintf. It passes that buffer
 * to FeAudio_InitViv__FPc and keeps the result in the word at 0x800519F4. Teardown releases that
 * word through purgememadr and zeroes it, so setup must come first, and a second teardown does
 * nothing. Each register or memory step is mirrored to Pgxp only while CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes an index in A0. Builds a 24-byte stack frame holding S0 at SP+16 and RA at SP+20,
        /// and restores both just before the frame is popped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FeAudio_InitCommentary__Fii_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t;
            // Pgxp calls take MIPS register numbers: 29 is SP, 16 is S0, 31 is RA. The trailing
            // values are the new and old contents.
            c.SP -= 24u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP + 24u);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 = 0x80050000 + 6648 = 0x800519F8, the sprintf destination. It lives in S0 because
            // A0 is reused for arguments, and the same buffer must be passed again to
            // FeAudio_InitViv__FPc after sprintf returns.
            c.S0 = 2147811328u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
            c.S0 = c.S0 + 6648u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)6648), c.S0, c.S0 - 6648u);
            // The index times 4 is a byte offset into a table of 32-bit words; index 3 gives 12.
            t = c.A0 << 2;
            c.A3 = t;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(7, 4, 2, c.A3, c.A0);
            c.A0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2147811328u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
            // V0 = 0x80050000 + 6608 = 0x800519D0, the start of the record filled below.
            c.V0 = c.A1 + 6608u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)6608), c.V0, c.A1);
            c.V1 = 2147549184u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            mem.WriteU32(c.V0 + 8u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0 + 8u, 0u);
            // This word, read from 0x80010000 + 356, is stored into record +0 further down through
            // A1 + 6608, which is the same address as V0.
            c.A2 = mem.ReadU32(c.V1 + 356u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.V1 + 356u, c.A2);
            c.V1 = 1u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
            // Record +4 is set to 1. Words +8, +12 and +20 to +32 and bytes +16 to +18 are
            // cleared; byte +19 is not written.
            mem.WriteU32(c.V0 + 4u, c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
            c.V1 = 2148597760u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.V0 + 12u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0 + 12u, 0u);
            // Byte stores have no Pgxp value to track, so Pgxp only invalidates those addresses.
            mem.WriteU8(c.V0 + 16u, (byte)0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 + 16u, 0u);
            mem.WriteU8(c.V0 + 17u, (byte)0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 + 17u, 0u);
            mem.WriteU8(c.V0 + 18u, (byte)0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 + 18u, 0u);
            mem.WriteU32(c.V0 + 20u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0 + 20u, 0u);
            mem.WriteU32(c.V0 + 24u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0 + 24u, 0u);
            mem.WriteU32(c.V0 + 28u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0 + 28u, 0u);
            mem.WriteU32(c.V0 + 32u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.V0 + 32u, 0u);
            c.V0 = 2147811328u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = c.V0 + 6584u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)6584), c.V0, c.V0 - 6584u);
            // A3 = 0x800519B8 + index*4, so the load below fetches table[index]; index 2 reads
            // 0x800519C0.
            t = c.A3 + c.V0;
            c.A3 = t;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(7, 7, 2, c.A3, c.A3 - c.V0, c.V0);
            mem.WriteU32(c.A1 + 6608u, c.A2);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(6, c.A1 + 6608u, c.A2);
            c.A1 = 2147549184u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
            // A2 is read from 0x80110000 + 30648 = 0x801177B8 and becomes the first value after
            // the format.
            c.A2 = mem.ReadU32(c.V1 + 30648u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.V1 + 30648u, c.A2);
            c.A3 = mem.ReadU32(c.A3);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(7, c.A3, c.A3);
            // A1 = 0x80010168, the format. sprintf gets A0 = buffer, A1 = format, A2 = the word at
            // 0x801177B8, and A3 = table[index].
            c.A1 = c.A1 + 360u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)360), c.A1, c.A1 - 360u);
            c.RA = 2147574400u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            // RA is only set to the guest return address as a value; control comes back here
            // through the C# call.
            nfs4_nfs4.sprintf(c, m);
            c.A0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147574408u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            // Takes the formatted buffer in A0 and leaves its result in V0.
            FeAudio_InitViv__FPc(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.V1 = 2147811328u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
            // The result is stored at 0x800519F4, the word FeAudio_DeInitCommentary__Fv later
            // passes to purgememadr. V1 rebuilds the base because S0 has already been restored.
            mem.WriteU32(c.V1 + 6644u, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.V1 + 6644u, c.V0);
            c.SP += 24u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, c.SP - 24u);
        }
        
        /// <summary>
        /// Hook slot 30 entry: a registered hook runs instead of FeAudio_DeInitCommentary__Fv_Orig,
        /// with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(30)]
        public static void FeAudio_DeInitCommentary__Fv(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[30];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }
            FeAudio_DeInitCommentary__Fv_Orig(c, m);
        }

        /// <summary>
        /// Releases the value kept at 0x800519F4 by commentary setup, using the same 24-byte frame
        /// layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FeAudio_DeInitCommentary__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 24u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP + 24u);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2147811328u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
            c.A0 = mem.ReadU32(c.S0 + 6644u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S0 + 6644u, c.A0);
            // A zero word means there is nothing to release, so purgememadr is skipped. Both
            // branches save RA because the restore after the branch reads SP+20 either way.
            if (c.A0 == 0u)
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.RA = 2147574468u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                // A0 still holds the stored value, which becomes purgememadr's argument.
                nfs4_nfs4.purgememadr(c, m);
                // Clearing the word after the purge makes a repeated call take the zero branch
                // instead of purging the same address twice.
                mem.WriteU32(c.S0 + 6644u, 0u);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 6644u, 0u);
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.SP += 24u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, c.SP - 24u);
        }

        /// <summary>
        /// Hook slot 31 entry: a set hook replaces Initialize__11tCarManager_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(31)]
        public static void Initialize__11tCarManager(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[31];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }
            Initialize__11tCarManager_Orig(c, m);
        }

        /// <summary>
        /// A0 points to the manager object. Clears words +0 and +4 and sets the low byte of 64
        /// four-byte slots from +8 to +260, and 64 more from +264 to +516, to 0xFF. Then zeroes the
        /// 96 bytes from +520 to +615. Counters act as signed 16-bit values by shifting left 16 and
        /// then arithmetically right.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize__11tCarManager_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A3 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 0, c.A3);
            // T0 = 0xFFFFFFFF; only its low byte, 0xFF, is ever stored.
            c.T0 = uint.MaxValue;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(8, c.T0);
            mem.WriteU32(c.A0, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A0, 0u);
            mem.WriteU32(c.A0 + 4u, 0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A0 + 4u, 0u);
            c.A1 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.A3 << 16;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, c.A3);
                // A2 = (A3 << 16) >> 9 = A3 * 128, so each outer pass picks a 128-byte block: 0
                // for A3 = 0, 128 for A3 = 1.
                uint t = (uint)((int)c.V0 >> 9);
                c.A2 = t;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(6, 2, 9, c.A2, c.V0);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // V0 = (A1 << 16) >> 14 = A1 * 4. Adding A2 and A0 gives slot = A0 + A3*128 +
                    // A1*4. For example, A3 = 1 and A1 = 3 give A0 + 140, so bytes +148 and +404
                    // become 0xFF.
                    c.V0 = c.A1 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, c.A1);
                    c.V1 = c.A1 + 1u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 5, unchecked((short)1), c.V1, c.A1);
                    c.A1 = c.V1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 3, c.A1);
                    t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 14);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 14, c.V0, t);
                    t = c.V0 + c.A2;
                    c.V0 = t;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, c.V0 - c.A2, c.A2);
                    t = c.A0 + c.V0;
                    c.V0 = t;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, c.A0, c.V0 - c.A0);
                    c.V1 = c.V1 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, c.A1);
                    t = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, t);
                    t = c.V1;
                    // The test uses the already incremented A1, so the inner loop runs 32 times,
                    // for A1 = 0 to 31.
                    c.V1 = (uint)((int)c.V1 < 32 ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(3, 3, unchecked((short)32), c.V1, t);
                    mem.WriteU8(c.V0 + 8u, unchecked((byte)c.T0));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 + 8u, c.T0);
                    // On the last pass the loop exits before its +264 store. The store after the
                    // loop supplies it, so every pass writes both +8 and +264.
                    if (c.V1 == 0u) break;
                    mem.WriteU8(c.V0 + 264u, unchecked((byte)c.T0));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 + 264u, c.T0);
                }
                mem.WriteU8(c.V0 + 264u, unchecked((byte)c.T0));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 + 264u, c.T0);
                c.V0 = c.A3 + 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 7, unchecked((short)1), c.V0, c.A3);
                c.A3 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(7, 2, c.A3);
                c.V0 = c.V0 << 16;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, c.A3);
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, t);
                t = c.V0;
                // Two outer passes, A3 = 0 and 1; A1 is reset to 0 before the second pass.
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, t);
                if (c.V0 == 0u) break;
                c.A1 = 0u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            // The second loop counts A1 from 0 to 47 with a one-byte stride: V1 = A0 + A1.
            c.A1 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 0, c.A1);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = c.A1 << 16;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 5, 16, c.V1, c.A1);
                c.V0 = c.A1 + 1u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)1), c.V0, c.A1);
                c.A1 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 2, c.A1);
                uint t = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, t);
                t = c.V1 + c.A0;
                c.V1 = t;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 4, 3, c.V1, c.A0, c.V1 - c.A0);
                c.V0 = c.V0 << 16;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, c.A1);
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, t);
                t = c.V0;
                // As above, the bound is checked on the incremented counter, giving 48 passes.
                c.V0 = (uint)((int)c.V0 < 48 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)48), c.V0, t);
                // Each pass zeroes byte +520+A1 and also +568+A1, either in the body or after the
                // break. For example, A1 = 47 clears +567 and +615.
                mem.WriteU8(c.V1 + 520u, (byte)0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 + 520u, 0u);
                if (c.V0 == 0u) break;
                mem.WriteU8(c.V1 + 568u, (byte)0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 + 568u, 0u);
            }
            mem.WriteU8(c.V1 + 568u, (byte)0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 + 568u, 0u);
        }

        /// <summary>
        /// Hook slot 32 entry: with no hook set it runs func_80016374_Orig, passing the context and
        /// memory through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(32)]
        public static void func_80016374(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[32];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }
            func_80016374_Orig(c, m);
        }
    }
}
