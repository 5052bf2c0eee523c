/*
 * Runs MIPS routines for a screen object's controller actuator state on a CpuContext and PSMemory.
 * Each public method first runs the delegate in its __HookSlots entry if one is set, and otherwise
 * runs its _Orig body. The object pointer arrives in A0. Its fields at offsets 0x64, 0x68, 0x6A,
 * 0x6B, 0x170 and 0x178 act as a once-only flag, a countdown, two actuator bytes, a reset word and
 * a port number. ShakeIt__23tScreenControllerConfig polls the pad and either programs the
 * actuators from 0x6A or zeroes them through func_80043500.
 * SetActuators__23tScreenControllerConfigi ticks the countdown and fills 0x6A/0x6B. When
 * Pgxp.Pgxp.CpuTracking is on, each register or memory change is mirrored to Pgxp.PgxpCpu using
 * MIPS register numbers (29 = SP, 31 = RA, 2 = V0).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

#pragma warning disable CS0108

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        /// <summary>
        /// Hook slot 736: a non-null delegate fully replaces the body below and receives the same
        /// context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(736)]
        public static void ___19tScreenTrackRecords(CpuContext c, IMemory m) { var __s = __HookSlots[736]; if (__s != null) { __s(c, m); return; } ___19tScreenTrackRecords_Orig(c, m); }

        /// <summary>
        /// Makes a 24-byte frame, saves RA at SP+0x10, and calls ___7tScreen with A0 and the other
        /// argument registers left untouched. The callee therefore receives the same object. RA is
        /// then reloaded and SP restored by the same 24 bytes, so the caller's frame is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___19tScreenTrackRecords_Orig(CpuContext c, IMemory m)
        {
	            PSMemory mem = (PSMemory)m;
            uint ___ptmp0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, ___ptmp0);
            mem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            // The return address is set before the call because the callee may save, compare or
            // return through RA. This overwrite is also why RA had to be stored in the frame
            // first.
            c.RA = 0x800434F0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.RA = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint ___ptmp4 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ___ptmp4);
        }

        /// <summary>
        /// Hook slot 737 wraps the routine that zeroes the two actuator bytes; ShakeIt and
        /// SetActuators both reach it through this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(737)]
        public static void func_80043500(CpuContext c, IMemory m) { var __s = __HookSlots[737]; if (__s != null) { __s(c, m); return; } func_80043500_Orig(c, m); }

        /// <summary>
        /// Leaf routine with no frame. It writes zero to bytes A0+0x6A and A0+0x6B and marks both
        /// addresses as untracked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043500_Orig(CpuContext c, IMemory m)
        {
	            PSMemory mem = (PSMemory)m;
            mem.WriteU8(c.A0 + 0x6A, 0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x6A, 0);
            mem.WriteU8(c.A0 + 0x6B, 0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x6B, 0);
        }

        /// <summary>
        /// Hook slot 738; A0 is the object and A1 is the level byte that the body compares against
        /// a table value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(738)]
        public static void SetActuators__23tScreenControllerConfigi(CpuContext c, IMemory m) { var __s = __HookSlots[738]; if (__s != null) { __s(c, m); return; } SetActuators__23tScreenControllerConfigi_Orig(c, m); }

        /// <summary>
        /// Ticks the countdown at A0+0x68 and, while it stays nonzero, sets 0x6B to A1 and sets
        /// 0x6A to whether a table byte is below A1. A nonzero word at 0x170 is cleared and
        /// restarts the countdown at 64. Example: a countdown of 5 becomes 4 and the table path
        /// runs; a countdown of 1 becomes 0 and func_80043500 zeroes both bytes. A countdown
        /// already at 0 is not written back, so it stays 0 instead of wrapping to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetActuators__23tScreenControllerConfigi_Orig(CpuContext c, IMemory m)
        {
	            PSMemory mem = (PSMemory)m;
            bool clearActuators = false;
            uint ___ptmp11 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, ___ptmp11);
            mem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 0x170); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A0 + 0x170, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x40; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                // Only the low byte is loaded, so the countdown ranges 0..255.
                c.V0 = mem.ReadU8(c.A0 + 0x68); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    uint ___ptmp0 = c.V0; 
                    c.V0 = c.V0 - 1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, ___ptmp0);
                    // V0 is now 0xFFFFFFFF, but the store to 0x68 is skipped because the clear
                    // path runs instead.
                    clearActuators = true;
                }
                else
                {
                    uint ___ptmp1 = c.V0; 
                    c.V0 = c.V0 - 1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, ___ptmp1);
                }
            }
            else
            {
                c.V0 = 0x40; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                // Clearing the word makes the restart to 0x40 happen once per nonzero setting
                // rather than on every call.
                mem.WriteU32(c.A0 + 0x170, 0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A0 + 0x170, 0);
            }
            if (!clearActuators)
            {
                mem.WriteU8(c.A0 + 0x68, (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x68, c.V0);
                // The value is re-read from memory as a byte, so the test below sees the truncated
                // stored count.
                c.V0 = mem.ReadU8(c.A0 + 0x68); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    c.V0 = unchecked((uint)(0x80140000));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                    clearActuators = true;
                }
                else
                {
                    c.V0 = unchecked((uint)(0x80140000));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V1 = unchecked((uint)(0x80120000));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
                    // Loads the word at 0x8013EF8C, the base 0x80140000 minus 0x1074.
                    c.V0 = mem.ReadU32(c.V0 - 0x1074);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 - 0x1074, c.V0);
                    uint ___ptmp2 = c.V1; 
                    c.V1 = c.V1 + 0xF50;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)3920), c.V1, ___ptmp2);
                    uint ___ptmp3 = c.V0; 
                    // An arithmetic shift by 2 followed by a mask with 0xFF turns the word into an
                    // index in 0..255. Example: 0x123 gives 0x48, so the byte at 0x80120F50 + 0x48
                    // = 0x80120F98 is read.
                    c.V0 = unchecked((uint)((int)c.V0 >> 2));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 2, c.V0, ___ptmp3);
                    uint ___ptmp4 = c.V0; 
                    c.V0 = c.V0 & 0xFF;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, ___ptmp4);
                    uint ___ptmp5 = c.V0; uint ___ptmp6 = c.V1; 
                    c.V0 = ___ptmp5 + ___ptmp6;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ___ptmp5, ___ptmp6);
                    c.V0 = mem.ReadU8(c.V0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.A0 + 0x6B, (byte)(c.A1)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x6B, c.A1);
                    uint ___ptmp7 = c.V0; uint ___ptmp8 = c.A1; 
                    // Signed comparison: 0x6A becomes 1 only when the unsigned table byte is less
                    // than A1 taken as a signed int, so a negative A1 always yields 0.
                    c.V0 = (uint)((int)___ptmp7 < (int)___ptmp8 ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, ___ptmp7, ___ptmp8);
                    mem.WriteU8(c.A0 + 0x6A, (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x6A, c.V0);
                }
            }
            if (clearActuators)
            {
                // The clear helper is called with A0 still holding the object, because nothing in
                // this body changes A0.
                c.RA = 0x80043584;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                func_80043500(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint ___ptmp12 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ___ptmp12);
        }

        /// <summary>
        /// Hook slot 739 wraps the routine that resets the once-only flag at 0x64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(739)]
        public static void func_80043594(CpuContext c, IMemory m) { var __s = __HookSlots[739]; if (__s != null) { __s(c, m); return; } func_80043594_Orig(c, m); }

        /// <summary>
        /// Leaf routine that zeroes byte A0+0x64. ShakeIt then sends the actuator setup again the
        /// next time the pad state reads 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043594_Orig(CpuContext c, IMemory m)
        {
	            PSMemory mem = (PSMemory)m;
            mem.WriteU8(c.A0 + 0x64, 0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 + 0x64, 0);
        }

        /// <summary>
        /// Hook slot 740 wraps the pad poll that drives the actuators.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(740)]
        public static void ShakeIt__23tScreenControllerConfig(CpuContext c, IMemory m) { var __s = __HookSlots[740]; if (__s != null) { __s(c, m); return; } ShakeIt__23tScreenControllerConfig_Orig(c, m); }

        /// <summary>
        /// Keeps the object in S1 and a port value in S0 so both survive the pad calls; S0, S1 and
        /// RA are saved in a 32-byte frame. When PadGetState returns 6 and flag 0x64 is clear, it
        /// sets the flag, calls PadSetAct with the two bytes at object+0x6A, then calls
        /// PadSetActAlign. Any other state zeroes 0x6A/0x6B, and a state below 4 also clears the
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShakeIt__23tScreenControllerConfig_Orig(CpuContext c, IMemory m)
        {
	            PSMemory mem = (PSMemory)m;
            uint ___ptmp18 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, ___ptmp18);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            c.V0 = mem.ReadU32(c.S1 + 0x178); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 0x178, c.V0);
            uint ___ptmp0 = c.V0; 
            // The port value is the word at 0x178 shifted left by 4; for example, 1 gives 0x10.
            // The same S0 is reused as A0 for each pad call.
            c.S0 = c.V0 << 4;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(16, 2, 4, c.S0, ___ptmp0);
            c.A0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800435C4;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.PadGetState(c, m);
            c.V1 = c.V0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 6;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                uint ___ptmp1 = c.V1; 
                c.V0 = (uint)((int)___ptmp1 < 4 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, ___ptmp1);
                c.V0 = mem.ReadU8(c.S1 + 0x64); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
                // With the flag already set, state 6 does nothing further, so the actuator setup
                // is sent once per stretch of state 6.
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S1 + 0x64, (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x64, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    uint ___ptmp3 = c.S1; 
                    // PadSetAct receives a pointer to the two adjacent bytes 0x6A and 0x6B, with a
                    // count of 2 in A2, so those bytes must stay next to each other.
                    c.A1 = c.S1 + 0x6A;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 17, unchecked((short)106), c.A1, ___ptmp3);
                    c.A2 = 2;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6, c.A2);
                    c.RA = 0x80043614;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.PadSetAct(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = unchecked((uint)(0x80140000));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
                    uint ___ptmp4 = c.A1; 
                    // A1 becomes 0x8013EB28, the base 0x80140000 minus 0x14D8, and is passed as
                    // the second argument to PadSetActAlign.
                    c.A1 = c.A1 - 0x14D8;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)(-5336)), c.A1, ___ptmp4);
                    c.RA = 0x80043624;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.PadSetActAlign(c, m);
                }
            }
            else
            {
                uint ___ptmp2 = c.V1; 
                // The signed comparison treats a negative state as below 4 as well. States 4, 5
                // and above 6 keep the flag set but still zero the actuator bytes.
                c.V0 = (uint)((int)___ptmp2 < 4 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, ___ptmp2);
                if (c.V0 != 0)
                {
                    mem.WriteU8(c.S1 + 0x64, 0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S1 + 0x64, 0);
                }
                // A0 was replaced by the port value, so the object pointer is copied back from S1
                // before the clear helper runs.
                c.A0 = c.S1;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x800435E8;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                func_80043500(c, m);
            }
            // S0 and S1 are restored from the frame because the caller expects these registers to
            // be preserved.
            c.RA = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint ___ptmp13 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, ___ptmp13);
        }

        /// <summary>
        /// Hook slot 741: a non-null delegate replaces Controller_SetRamp__Fv_Orig, which otherwise
        /// runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(741)]
        public static void Controller_SetRamp__Fv(CpuContext c, IMemory m) { var __s = __HookSlots[741]; if (__s != null) { __s(c, m); return; } Controller_SetRamp__Fv_Orig(c, m); }
    }
}
