/*
 * Implements world teardown, world start-up state and a coarse nearest-slice search as emulated
 * MIPS routines that run on a shared CpuContext and PSMemory. Each public method first checks its
 * slot in __HookSlots and runs the installed hook instead of its _Orig body when one is present.
 * Every _Orig body opens a stack frame, saves RA and any callee-saved registers it uses, and
 * restores them before returning, and it mirrors each register or memory step to Pgxp when CPU
 * tracking is on. BWorldSm_Init stores a record base pointer and a count in GP-relative globals,
 * and FindAbsClosestSliceCrude later reads those same globals to pick a slice index.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary><c>void BWorld_DeInit__Fv();</c></summary>
        [HookSlot(602)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorld_DeInit__Fv(CpuContext c, IMemory m) {
            // Reading the slot on every call means a hook installed or removed at runtime takes
            // effect on the next call; a null slot falls back to the emulated body with the same
            // context and memory.
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[602];
            if (__hookSlot != null) {
                __hookSlot(c, m);
            } else {
                BWorld_DeInit__Fv_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorld_DeInit__Fv_Orig(CpuContext c, IMemory m) {
            // The IMemory passed in must be a PSMemory, or this cast throws InvalidCastException
            // before any register is changed.
            PSMemory mem = (PSMemory) m;

            uint sp = c.SP;
            // Reserves a 24-byte frame; the word at SP+16 keeps the caller's RA because each
            // nested call below overwrites RA.
            c.SP = c.SP + unchecked((uint)(-24));
            // Pgxp mirroring runs only when tracking is on and never changes the emulated
            // registers or memory.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            }
            mem.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }
            // RA is set before every call to the address that call returns to, so callees and
            // hooks see the same link value as on the real CPU.
            c.RA = 2148004584;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The teardown calls run strictly in this order, each on the same context, so anything
            // a later step reads is in whatever state the earlier steps left.
            func_800A5DCC(c, mem);
            c.RA = 2148004592;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800BBA40(c, mem);
            c.RA = 2148004600;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            BWorld_DeInitContexts__Fv(c, mem);
            c.RA = 2148004608;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Object_DeInitIMassObjectInfo__Fv(c, mem);
            c.RA = 2148004616;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800B6C64(c, mem);
            c.RA = 2148004624;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Object_DeInitCustomObjects__Fv(c, mem);
            // Clears the word at GP+528 after custom objects are torn down and before audio is
            // purged.
            mem.WriteU32(c.GP + 528U, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 528U, 0);
            }
            c.RA = 2148004636;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            AudList_PurgeAudio__Fv(c, mem);
            c.RA = 2148004644;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Anim_DeInitSystem__Fv(c, mem);
            // RA is reloaded from the frame before the frame is popped; the +24 here must match
            // the -24 above or the caller's stack pointer is wrong.
            c.RA = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }
            uint t;

            t = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 24, c.SP, t);
            }
        }
        /// <summary><c>int BWorldSm_Init__FP5Group(struct Group *crossGroup);</c></summary>
        [HookSlot(603)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_Init__FP5Group(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[603];
            if (__hookSlot != null) {
                __hookSlot(c, m);
            } else {
                BWorldSm_Init__FP5Group_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_Init__FP5Group_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;

            uint sp = c.SP;
            c.SP = c.SP + unchecked((uint)(-24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            }
            mem.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }
            // The first word of the struct passed in A0 is later stored at GP+640, which
            // FindAbsClosestSliceCrude uses as its loop bound.
            c.V1 = mem.ReadU32(c.A0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 0, c.V1);
            }
            uint a0;

            a0 = c.A0;
            // The address just past that first word becomes the base at GP+632; the slice search
            // reads 32-byte records starting here.
            c.V0 = c.A0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 4, 4, c.V0, a0);
            }
            mem.WriteU32(c.GP + 632U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 632U, c.V0);
            }
            // Stores the constant 5 in the global at GP+652.
            c.V0 = 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 652U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 652U, c.V0);
            }
            mem.WriteU32(c.GP + 640U, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.GP + 640U, c.V1);
            }
            c.RA = 2148004700;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Restart is called only after all three globals are written, so anything it reaches
            // already sees the new base and count.
            BWorldSm_Restart__Fv(c, mem);
            c.RA = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }
            // V0 is set to 1 after Restart returns, so this routine always reports 1 whatever
            // Restart did.
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            uint t;

            t = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 24, c.SP, t);
            }
        }
        /// <summary><c>void BWorldSm_Restart__Fv();</c></summary>
        [HookSlot(604)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_Restart__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[604];
            if (__hookSlot != null) {
                __hookSlot(c, m);
            } else {
                BWorldSm_Restart__Fv_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_Restart__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;
            uint sp = c.SP;
            c.SP = c.SP + unchecked((uint)(-24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            }
            mem.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            }
            c.RA = 2148004732;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The only work Restart does is calling NormalCache_Init inside its own 24-byte frame.
            NormalCache_Init__Fv(c, mem);
            c.RA = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            }
            uint t;

            t = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 24, c.SP, t);
            }
        }
        /// <summary><c>void func_8007F38C();</c></summary>
        [HookSlot(605)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007F38C(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[605];
            if (__hookSlot != null) {
                __hookSlot(c, m);
            } else {
                func_8007F38C_Orig(c, m);
            }
        }
        /// <summary>
        /// The body is empty and returns without touching registers or memory, so calling the
        /// dispatcher has an effect only when slot 605 holds a hook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007F38C_Orig(CpuContext c, IMemory m) {
        }
        /// <summary><c>s32 /*$t0*/ FindAbsClosestSliceCrude__FP8coorddefP12BWorldSm_Pos(struct coorddef * /*$s4*/ p, struct BWorldSm_Pos * /*$s5*/ cameraPos /*$s5*/);</c></summary>
        [HookSlot(606)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindAbsClosestSliceCrude__FP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[606];
            if (__hookSlot != null) {
                __hookSlot(c, m);
            } else {
                FindAbsClosestSliceCrude__FP8coorddefP12BWorldSm_Pos_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindAbsClosestSliceCrude__FP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;

            uint sp = c.SP;
            // A 48-byte frame holds S0 through S5 and RA, all of which this routine overwrites and
            // restores before returning.
            c.SP = c.SP + unchecked((uint)(-48));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, sp);
            }
            mem.WriteU32(c.SP + 32U, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 32U, c.S4);
            }
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 4, c.S4);
            }
            mem.WriteU32(c.SP + 36U, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 36U, c.S5);
            }
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 5, c.S5);
            }
            mem.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            }
            // Together with the OR that follows, S1 becomes 0x7FFFFFFF, the largest signed 32-bit
            // value, as the starting best result so any smaller result replaces it.
            c.S1 = 2147418112;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17, c.S1);
            }
            mem.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            }
            // S2 is the record count that BWorldSm_Init stored at GP+640.
            c.S2 = mem.ReadU32(c.GP + 640U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.GP + 640U, c.S2);
            }
            uint t;

            t = c.S1;
            c.S1 = c.S1 | 65535;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(17, 17, 65535, c.S1, t);
            }
            mem.WriteU32(c.SP + 28U, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            }
            // S3 holds the best index and starts at -1, which is what gets written when no record
            // is chosen.
            c.S3 = 4294967295;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(19, c.S3);
            }
            mem.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            }
            c.S0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
            uint a0;

            // With a count of zero or less the loop is skipped and the halfword written to
            // cameraPos is 0xFFFF.
            if ((int)c.S2 <= 0) {
                mem.WriteU32(c.SP + 40U, c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, c.SP + 40U, c.RA);
                }
            } else {
                mem.WriteU32(c.SP + 40U, c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, c.SP + 40U, c.RA);
                }
                do {
                    // Interrupts are polled once per examined record so long searches still
                    // service pending interrupts.
                    Interrupts.Poll(c, mem);
                    c.V0 = mem.ReadU32(c.GP + 632U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.GP + 632U, c.V0);
                    }
                    a0 = c.S0;
                    // The record address is base plus index times 32; for index 8 and base B this
                    // gives B+256, passed in A0 with p in A1.
                    c.A0 = c.S0 << 5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 16, 5, c.A0, a0);
                    }
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 20, c.A1);
                    }
                    a0 = c.V0;
                    t = c.A0;
                    c.A0 = a0 + t;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 2, 4, c.A0, a0, t);
                    }
                    c.RA = 2148004840;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    xzsquaredist32__FP8coorddefT0(c, mem);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                    a0 = c.V1;
                    t = c.S1;
                    // The comparison is signed and strict, so on equal results the earlier index
                    // is kept, and a result of 0x7FFFFFFF is never recorded.
                    c.V0 = (int)a0 < (int)t ? 1U : 0U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 17, c.V0, a0, t);
                    }
                    if (c.V0 != 0) {
                        c.S3 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(19, 16, c.S3);
                        }
                        c.S1 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(17, 3, c.S1);
                        }
                    }
                    a0 = c.S0;
                    // The index steps by 8, so only every eighth record is examined; with a count
                    // of 20 the indices 0, 8 and 16 are checked at byte offsets 0, 256 and 512,
                    // and 24 ends the loop.
                    c.S0 = c.S0 + 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 8, c.S0, a0);
                    }
                    a0 = c.S0;
                    t = c.S2;
                    c.V0 = (int)a0 < (int)t ? 1U : 0U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 18, c.V0, a0, t);
                    }
                } while (c.V0 != 0);
            }
            // Only the low 16 bits of the best index are stored, as a halfword at offset 0 of
            // cameraPos.
            mem.WriteU16(c.S5, (ushort)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(19, c.S5, c.S3);
            }
            // Saved registers are reloaded from the same frame offsets they were stored at, so the
            // caller's S0 through S5 and RA come back unchanged.
            c.RA = mem.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 40U, c.RA);
            }
            c.S5 = mem.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 36U, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }

            t = c.SP;
            // Popping 48 bytes matches the frame opened at entry.
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 48, c.SP, t);
            }
        }
        /// <summary><c>void /*$s4*/ BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(struct coorddef * /*$s4*/ p, struct BWorldSm_Pos * /*$s5*/ cameraPos /*$s5*/);</c></summary>
        [HookSlot(607)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m) {
            // Slot 607 works like the other dispatchers: a hook, if present, replaces the emulated
            // body entirely and receives the same context and memory.
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[607];
            if (__hookSlot != null) {
                __hookSlot(c, m);
            } else {
                BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos_Orig(c, m);
            }
        }
    }
}
