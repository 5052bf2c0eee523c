/*
 * Translated MIPS routines that run on an emulated CPU, reading and writing the guest registers in
 * CpuContext and guest memory through PSMemory. Each hooked entry point looks up its slot in
 * __HookSlots and runs the installed delegate in place of the matching _Orig body when one is set.
 * Several routines share fixed words at the base 2148728832: addexit keeps a 32-word table at
 * base+23772, SNDSYS_vectortoreal keeps a one-shot flag at base+23900, and InitGeom parks its
 * return address at base+23904. When Pgxp.CpuTracking is on, every register or memory change is
 * also reported to PgxpCpu using MIPS register numbers (2=V0, 3=V1, 4=A0, 5=A1, 29=SP, 31=RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Adds the word in A0 to the 32-slot table at base+23772 unless it is already there. The
        /// first pass searches for A0 and returns as soon as it finds it. The second pass stores A0
        /// into the first zero slot. If every slot is non-zero and none matches, the table is left
        /// unchanged. A1 counts the slots visited and V1 walks the table four bytes at a time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void addexit_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            // A1 is the running slot count; it is compared against 32 to bound each pass.
            c.A1 = (uint)((int)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = unchecked((uint)(int)2148728832);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            {
                uint _t0 = c.V0;
                // V1 = 2148728832 + 23772 = 2148752604, the address of slot 0.
                c.V1 = c.V0 + (uint)((int)23772);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, unchecked((short)23772), c.V1, _t0);
                }
            }
            // First pass: look for an existing copy of A0 so that the same value is never stored
            // twice.
            while (true) {
                // Polls for pending interrupts once per slot, so a long scan still lets them be
                // serviced.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // Match found: A1 becomes the matching index plus one (slot 0 gives 1), and the
                // method returns without writing anything.
                if (c.V0 == c.A0) {
                    {
                        uint _t0 = c.A1;
                        c.A1 = c.A1 + (uint)((int)1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0);
                        }
                    }
                    return;
                }
                {
                    uint _t0 = c.A1;
                    c.A1 = c.A1 + (uint)((int)1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0);
                    }
                }
                {
                    uint _t0 = c.A1;
                    // V0 is 1 while A1 < 32; once 32 slots have been checked the pass ends.
                    c.V0 = (((int)c.A1 < (int)((int)32)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 5, unchecked((short)32), c.V0, _t0);
                    }
                }
                // A1 reaches 32 only after the slot at index 31 has been compared, so exactly 32
                // words are examined.
                if (c.V0 == 0) {
                    break;
                }
                {
                    uint _t0 = c.V1;
                    c.V1 = c.V1 + (uint)((int)4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, _t0);
                    }
                }
            }
            {
                // After a full miss V1 has moved from start+124 to start+128, one word past the
                // table. The next lines reload V1, so this value is not used.
                uint _t0 = c.V1;
                c.V1 = c.V1 + (uint)((int)4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, _t0);
                }
            }
            // Second pass: restart at slot 0 and look for a free entry, which is a word equal to
            // zero.
            c.A1 = (uint)((int)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = unchecked((uint)(int)2148728832);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            {
                uint _t0 = c.V0;
                c.V1 = c.V0 + (uint)((int)23772);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, unchecked((short)23772), c.V1, _t0);
                }
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // A non-zero slot is occupied, so only the count advances.
                if (c.V0 != 0) {
                    {
                        uint _t0 = c.A1;
                        c.A1 = c.A1 + (uint)((int)1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0);
                        }
                    }
                } else {
                    {
                        uint _t0 = c.A1;
                        c.A1 = c.A1 + (uint)((int)1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0);
                        }
                    }
                    // Stores A0 in the first free slot. For example, if slots 0–2 are in use and
                    // slot 3 is zero, A0 is written at start+12 and A1 ends as 4.
                    mem.WriteU32(c.V1, c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(4, c.V1, c.A0);
                    }
                    return;
                }
                {
                    uint _t0 = c.A1;
                    c.V0 = (((int)c.A1 < (int)((int)32)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 5, unchecked((short)32), c.V0, _t0);
                    }
                }
                // Every slot is non-zero: the loop exits and A0 is not recorded.
                if (c.V0 == 0) {
                    break;
                }
                {
                    uint _t0 = c.V1;
                    c.V1 = c.V1 + (uint)((int)4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, _t0);
                    }
                }
            }
            {
                uint _t0 = c.V1;
                c.V1 = c.V1 + (uint)((int)4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, _t0);
                }
            }
            // The table-full path returns with V0 = 0, the result of the last slti.
            return;
        }
        /// <summary>
        /// Hook entry point for slot 2038. A non-null delegate runs instead of the original body
        /// and fully replaces it; otherwise iSNDsystemtaskreal_Orig runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2038)]
        public static void iSNDsystemtaskreal(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2038];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            iSNDsystemtaskreal_Orig(c, m);
        }
        /// <summary>
        /// Runs SNDSYS_service inside a 24-byte stack frame and returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDsystemtaskreal_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            {
                uint _t0 = c.SP;
                c.SP = c.SP - (uint)((int)24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _t0);
                }
            }
            // RA is saved because the call below changes it, and it is restored before returning.
            mem.WriteU32(c.SP + (uint)((int)16), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + (uint)((int)16), c.RA);
            }
            // Sets the guest return address that the callee sees. Control actually comes back
            // through the C# call.
            c.RA = unchecked((uint)(int)2148477596);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            SNDSYS_service(c, m);
            c.RA = mem.ReadU32(c.SP + (uint)((int)16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + (uint)((int)16), c.RA);
            }
            // The result is always 0, whatever SNDSYS_service left in V0.
            c.V0 = (uint)((int)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
            {
                uint _t0 = c.SP;
                c.SP = c.SP + (uint)((int)24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _t0);
                }
            }
            return;
        }
        /// <summary>
        /// Hook entry point for slot 2039. It falls back to SNDSYS_vectortoreal_Orig when no
        /// delegate is installed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2039)]
        public static void SNDSYS_vectortoreal(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2039];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            SNDSYS_vectortoreal_Orig(c, m);
        }
        /// <summary>
        /// Registers a system task through addsystemtask the first time it is called, then records
        /// that in a flag word so later calls do nothing but return 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDSYS_vectortoreal_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            {
                uint _t0 = c.SP;
                c.SP = c.SP - (uint)((int)24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _t0);
                }
            }
            // S0 is callee-saved, so its old value is stored at SP+16 before S0 is used to hold
            // the base address.
            mem.WriteU32(c.SP + (uint)((int)16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + (uint)((int)16), c.S0);
            }
            c.S0 = unchecked((uint)(int)2148728832);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            // The flag lives at base+23900. That is 23900 − 23772 = 128 bytes after addexit's
            // table start, so it is the word just past the table's 32 slots.
            c.V0 = mem.ReadU32(c.S0 + (uint)((int)23900));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + (uint)((int)23900), c.V0);
            }
            mem.WriteU32(c.SP + (uint)((int)20), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + (uint)((int)20), c.RA);
            }
            // The task is added only while the flag is still zero.
            if (c.V0 == 0) {
                // Arguments for addsystemtask: A0 = 2148466688 + 10892 = 2148477580, A1 = 0, A2 =
                // 1.
                c.A0 = unchecked((uint)(int)2148466688);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                {
                    uint _t0 = c.A0;
                    c.A0 = c.A0 + (uint)((int)10892);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)10892), c.A0, _t0);
                    }
                }
                c.A1 = (uint)((int)c.Zero);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.A2 = (uint)((int)1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = unchecked((uint)(int)2148477660);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                addsystemtask(c, m);
                c.V0 = (uint)((int)1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The flag is set after the call. S0 still holds the base because the callee must
                // preserve it.
                mem.WriteU32(c.S0 + (uint)((int)23900), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + (uint)((int)23900), c.V0);
                }
            }
            // RA and S0 are restored from the frame in both paths, whether or not the task was
            // added.
            c.RA = mem.ReadU32(c.SP + (uint)((int)20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + (uint)((int)20), c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + (uint)((int)16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + (uint)((int)16), c.S0);
            }
            c.V0 = (uint)((int)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
            {
                uint _t0 = c.SP;
                c.SP = c.SP + (uint)((int)24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _t0);
                }
            }
            return;
        }
        /// <summary>
        /// Hook entry point for slot 2040. It falls back to InitGeom_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2040)]
        public static void InitGeom(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2040];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            InitGeom_Orig(c, m);
        }
        /// <summary>
        /// Calls _patch_gte, enables coprocessor 2 in the status register, and then loads fixed
        /// values into the GTE's screen-offset, projection and depth control registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitGeom_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            c.At = unchecked((uint)(int)2148728832);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            // There is no stack frame, so RA is kept in the fixed word base+23904 across the call.
            // Only one return address can be held there at a time.
            mem.WriteU32(c.At + (uint)((int)23904), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.At + (uint)((int)23904), c.RA);
            }
            c.RA = unchecked((uint)(int)2148477712);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // _patch_gte runs before SR and the GTE registers are touched.
            _patch_gte(c, m);
            // Rebuilds the base in RA and then loads the saved return address from base+23904.
            c.RA = unchecked((uint)(int)2148728832);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(31, c.RA);
            }
            c.RA = mem.ReadU32(c.RA + (uint)((int)23904));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.RA + (uint)((int)23904), c.RA);
            }
            // Reads SR so that bit 30 can be added while every other bit is kept. PGXP marks V0
            // untracked because the value did not come from a tracked register.
            c.V0 = (uint)((int)c.SR);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // 1073741824 is bit 30, the coprocessor 2 usable bit; on this CPU coprocessor 2 is the
            // GTE.
            c.V1 = (uint)((int)1073741824);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            {
                uint _lt0 = c.V0;
                uint _lt1 = c.V1;
                c.V0 = _lt0 | _lt1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, _lt0, _lt1);
                }
            }
            c.SR = c.V0;
            c.T0 = (uint)((int)341);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            // The next writes set GTE control registers 29, 30, 26, 27 and 28: the average-Z scale
            // factors, the projection distance (1000), and the depth-cue coefficients.
            Gte.WriteControl(29, c.T0);
            c.T0 = (uint)((int)256);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            Gte.WriteControl(30, c.T0);
            c.T0 = (uint)((int)1000);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            Gte.WriteControl(26, c.T0);
            // As a signed 32-bit value, 4294963102 is −4194.
            c.T0 = unchecked((uint)(int)4294963102);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            Gte.WriteControl(27, c.T0);
            c.T0 = (uint)((int)20971520);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, c.T0);
            }
            Gte.WriteControl(28, c.T0);
            // The screen offsets (control registers 24 and 25) are cleared to 0.
            Gte.WriteControl(24, 0);
            Gte.WriteControl(25, 0);
            return;
        }
        /// <summary>
        /// Hook entry point for slot 2041. It falls back to SetDefDrawEnv_nfs4_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2041)]
        public static void SetDefDrawEnv_nfs4(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2041];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            SetDefDrawEnv_nfs4_Orig(c, m);
        }
        /// <summary>
        /// Fills the structure at A0 from four register arguments and one stack argument, with
        /// fixed defaults for the other fields. It chooses one byte flag from a height limit that
        /// depends on GetVideoMode. V0 returns the structure pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDefDrawEnv_nfs4_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            {
                uint _t0 = c.SP;
                c.SP = c.SP - (uint)((int)40);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, _t0);
                }
            }
            mem.WriteU32(c.SP + (uint)((int)24), c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + (uint)((int)24), c.S2);
            }
            // After the 40-byte drop, SP+56 is the caller's SP+16, which is where the fifth
            // argument sits in the stack-argument layout.
            c.S2 = mem.ReadU32(c.SP + (uint)((int)56));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + (uint)((int)56), c.S2);
            }
            mem.WriteU32(c.SP + (uint)((int)20), c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + (uint)((int)20), c.S1);
            }
            // A0–A3 are copied into saved registers (S1, S3, S4, S0) because the GetVideoMode call
            // may overwrite the argument registers.
            c.S1 = (uint)((int)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            mem.WriteU32(c.SP + (uint)((int)28), c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + (uint)((int)28), c.S3);
            }
            c.S3 = (uint)((int)c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            mem.WriteU32(c.SP + (uint)((int)32), c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + (uint)((int)32), c.S4);
            }
            c.S4 = (uint)((int)c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 6, c.S4);
            }
            mem.WriteU32(c.SP + (uint)((int)16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + (uint)((int)16), c.S0);
            }
            mem.WriteU32(c.SP + (uint)((int)36), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + (uint)((int)36), c.RA);
            }
            c.S0 = (uint)((int)c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 7, c.S0);
            }
            c.RA = unchecked((uint)(int)2148477884);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // V0 from GetVideoMode is only tested at the branch below; none of the stores in
            // between change V0.
            GetVideoMode(c, m);
            c.V1 = (uint)((int)1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // Halfwords 0, 2 and 4 receive A1, A2 and A3. Halfword 6 is written later with the
            // fifth argument.
            mem.WriteU16(c.S1, (ushort)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(19, c.S1, c.S3);
            }
            mem.WriteU16(c.S1 + (uint)((int)2), (ushort)c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(20, c.S1 + (uint)((int)2), c.S4);
            }
            mem.WriteU16(c.S1 + (uint)((int)4), (ushort)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(16, c.S1 + (uint)((int)4), c.S0);
            }
            // Halfwords 12–18 and bytes 25–27 are zeroed, and byte 22 is set to 1.
            mem.WriteU16(c.S1 + (uint)((int)12), (ushort)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + (uint)((int)12), 0);
            }
            mem.WriteU16(c.S1 + (uint)((int)14), (ushort)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + (uint)((int)14), 0);
            }
            mem.WriteU16(c.S1 + (uint)((int)16), (ushort)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + (uint)((int)16), 0);
            }
            mem.WriteU16(c.S1 + (uint)((int)18), (ushort)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + (uint)((int)18), 0);
            }
            mem.WriteU8(c.S1 + (uint)((int)25), (byte)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + (uint)((int)25), 0);
            }
            mem.WriteU8(c.S1 + (uint)((int)26), (byte)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + (uint)((int)26), 0);
            }
            mem.WriteU8(c.S1 + (uint)((int)27), (byte)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + (uint)((int)27), 0);
            }
            mem.WriteU8(c.S1 + (uint)((int)22), (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + (uint)((int)22), c.V1);
            }
            // Both branches store the fifth argument at +6; only the limit differs. With mode 0
            // and a height of 240, 240 < 257 gives 1, while 480 gives 0. With a non-zero mode, 256
            // < 289 gives 1.
            if (c.V0 == 0) {
                mem.WriteU16(c.S1 + (uint)((int)6), (ushort)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(18, c.S1 + (uint)((int)6), c.S2);
                }
                {
                    uint _t0 = c.S2;
                    c.V0 = (((int)c.S2 < (int)((int)257)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 18, unchecked((short)257), c.V0, _t0);
                    }
                }
            } else {
                mem.WriteU16(c.S1 + (uint)((int)6), (ushort)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(18, c.S1 + (uint)((int)6), c.S2);
                }
                {
                    uint _t0 = c.S2;
                    c.V0 = (((int)c.S2 < (int)((int)289)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 18, unchecked((short)289), c.V0, _t0);
                    }
                }
            }
            // Byte 23 receives the 0/1 result of the height comparison.
            mem.WriteU8(c.S1 + (uint)((int)23), (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + (uint)((int)23), c.V0);
            }
            // V0 now holds the structure pointer, which is also the return value.
            c.V0 = (uint)((int)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 17, c.V0);
            }
            c.V1 = (uint)((int)10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // Offsets 8 and 10 repeat A1 and A2, halfword 20 is set to 10, and byte 24 is cleared.
            mem.WriteU16(c.V0 + (uint)((int)8), (ushort)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(19, c.V0 + (uint)((int)8), c.S3);
            }
            mem.WriteU16(c.V0 + (uint)((int)10), (ushort)c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(20, c.V0 + (uint)((int)10), c.S4);
            }
            mem.WriteU16(c.V0 + (uint)((int)20), (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 + (uint)((int)20), c.V1);
            }
            mem.WriteU8(c.V0 + (uint)((int)24), (byte)c.Zero);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0 + (uint)((int)24), 0);
            }
            // Saved registers are reloaded from the same slots they were stored in, and then the
            // frame is released.
            c.RA = mem.ReadU32(c.SP + (uint)((int)36));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + (uint)((int)36), c.RA);
            }
            c.S4 = mem.ReadU32(c.SP + (uint)((int)32));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + (uint)((int)32), c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + (uint)((int)28));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + (uint)((int)28), c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + (uint)((int)24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + (uint)((int)24), c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + (uint)((int)20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + (uint)((int)20), c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + (uint)((int)16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + (uint)((int)16), c.S0);
            }
            {
                uint _t0 = c.SP;
                c.SP = c.SP + (uint)((int)40);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, _t0);
                }
            }
            return;
        }
        /// <summary>
        /// Hook entry point for slot 2042. It runs the installed delegate when one is set, and
        /// otherwise SetDefDispEnv_nfs4_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2042)]
        public static void SetDefDispEnv_nfs4(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2042];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            SetDefDispEnv_nfs4_Orig(c, m);
        }
    }
}
