/*
 * Sound-effect routines in translated MIPS form that work on a shared CpuContext register file and
 * guest memory. Each public entry point checks its __HookSlots entry and runs an installed
 * replacement instead of the _Orig body. The _Orig bodies follow the guest calling convention:
 * they take arguments in A0–A2, return in V0, and save RA and callee-saved S registers in a frame
 * carved from SP. SNDfxlevel ties the pieces together. It checks an enable byte in a global state
 * block, brackets its work with iSNDenteraudio and iSNDleaveaudio, and repeatedly asks
 * iSNDpatchkey for the next record to rescale through iSNDplatformfxlevel. When Pgxp.CpuTracking
 * is on, each register or memory step is mirrored to PgxpCpu so its tracked values stay in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatch for slot 2303: an installed hook fully replaces the body and receives the same
        /// context and memory, so it is responsible for any V0 result. Only an empty slot falls
        /// through to iSNDplatformfxinit_Orig, and the other public wrappers follow the same
        /// pattern with their own slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(2303)] public static void iSNDplatformfxinit(CpuContext c, IMemory m) { var fn = __HookSlots[2303]; if (fn != null) { fn(c, m); return; } iSNDplatformfxinit_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static void iSNDplatformfxinit_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The old SP is kept so PgxpCpu.Addi can record the adjustment from its prior value;
            // the frame opened here is closed by the matching +24 before returning.
            uint _ov4 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)(-24),c.SP,_ov4);
            // The caller's second argument becomes the first, so iSNDpsxfxinit receives it in A0.
            c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4,5,c.A0);
            c.V0 = 2148859904; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            // The signed byte at the global base minus 29736 acts as a switch; any nonzero value,
            // including negative ones after sign extension, takes the call path.
            c.V1 = unchecked((uint)(sbyte)mem.ReadU8(c.V0 - 29736)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148859904; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            // RA must be saved before the nested call overwrites it, and it is restored from the
            // same slot afterward.
            mem.WriteU32((uint)(c.SP + 16), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,(uint)(c.SP + 16),c.RA);
            if (c.V1 == 0) {
                // With the switch clear, the argument is only recorded at base minus 29608 and
                // nothing is called.
                mem.WriteU32(c.V0 - 29608, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.V0 - 29608,c.A0);
            } else {
                // The argument is recorded before the call, so the global already holds it while
                // iSNDpsxfxinit runs.
                mem.WriteU32(c.V0 - 29608, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.V0 - 29608,c.A0);
                c.RA = 2148536152; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
                iSNDpsxfxinit(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)(c.SP + 16),c.RA);
            // The result is 0 on both branches, whatever iSNDpsxfxinit left in V0.
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2,0,c.V0);
            uint _ov31 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)24,c.SP,_ov31);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(2304)] public static void iSNDplatformfxmasterlevel(CpuContext c, IMemory m) { var fn = __HookSlots[2304]; if (fn != null) { fn(c, m); return; } iSNDplatformfxmasterlevel_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static void iSNDplatformfxmasterlevel_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint _ov33 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)(-24),c.SP,_ov33);
            uint _ov34 = c.A1;
            // The level in A1 is scaled by 258: shifting left 7 and adding the original gives 129
            // times, and the final shift doubles that. For example, 100 becomes 12900 and then
            // 25800, and 127 gives 32766.
            c.A0 = c.A1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4,5,7,c.A0,_ov34);
            uint _ov35 = c.A0;
            uint _ov36 = c.A1;
            c.A0 = _ov35 + _ov36;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,5,c.A0,_ov35,_ov36);
            uint _ov37 = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4,1,c.A0,_ov37);
            mem.WriteU32((uint)(c.SP + 16), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,(uint)(c.SP + 16),c.RA);
            // A0 and A1 both hold the scaled value when iSNDpsxeffectvol is called; the caller's
            // original A0 is discarded.
            c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5,4,c.A1);
            c.RA = 2148536196; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
            iSNDpsxeffectvol(c, m);
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)(c.SP + 16),c.RA);
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2,0,c.V0);
            uint _ov38 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)24,c.SP,_ov38);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(2305)] public static void SNDfxlevel(CpuContext c, IMemory m) { var fn = __HookSlots[2305]; if (fn != null) { fn(c, m); return; } SNDfxlevel_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static void SNDfxlevel_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint _ov39 = c.SP;
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)(-48),c.SP,_ov39);
            // The 48-byte frame holds S0–S4 and RA. The word at SP+16 is a cursor passed by
            // address to iSNDpatchkey, so it must stay inside this frame.
            mem.WriteU32((uint)(c.SP + 24), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16,(uint)(c.SP + 24),c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
            mem.WriteU32((uint)(c.SP + 28), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17,(uint)(c.SP + 28),c.S1);
            // S1 keeps the second argument, a column that selects a byte within each record and a
            // 16-byte-stride word in the state block.
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17,5,c.S1);
            c.V0 = 2148859904; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            mem.WriteU32((uint)(c.SP + 32), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18,(uint)(c.SP + 32),c.S2);
            uint _ov40 = c.V0;
            // S2 points at a global state block holding the enable byte at +60, the record table
            // pointer at +148 and the per-column words from +160.
            c.S2 = c.V0 - 29796;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18,2,(short)(-29796),c.S2,_ov40);
            mem.WriteU32((uint)(c.SP + 44), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,(uint)(c.SP + 44),c.RA);
            mem.WriteU32((uint)(c.SP + 40), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20,(uint)(c.SP + 40),c.S4);
            mem.WriteU32((uint)(c.SP + 36), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19,(uint)(c.SP + 36),c.S3);
            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S2 + 60)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                // The third argument is kept in S3 as the new level for every record visited.
                c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19,6,c.S3);
                c.RA = 2148536288; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
                // The nested calls below sit between iSNDenteraudio and iSNDleaveaudio, and both
                // outcomes of iSNDgetchan reach the leave call.
                iSNDenteraudio(c, m);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                c.RA = 2148536296; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
                iSNDgetchan(c, m);
                // S0 now holds the iSNDgetchan result; a negative value skips the loop entirely.
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
                if ((int)(c.S0) >= 0) {
                    c.V0 = 4294967295; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    // The cursor is seeded with -1 before the first iSNDpatchkey call, which gets
                    // its address in A1; the loop reads back whatever value is left there.
                    mem.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(uint)(c.SP + 16),c.V0);
                    uint _ov41 = c.S1;
                    c.V0 = c.S1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2,17,4,c.V0,_ov41);
                    uint _ov42 = c.V0;
                    uint _ov43 = c.S2;
                    // S4 = S2 + 16 * column, so S4+160 reaches that column's word; column 2 reads
                    // S2+192.
                    c.S4 = _ov42 + _ov43;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20,2,18,c.S4,_ov42,_ov43);
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                    while (true) {
                        // Interrupts are polled on each pass so emulated interrupt work can run
                        // during a long walk.
                        Interrupts.Poll(c, m);
                        uint _ov44 = c.SP;
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5,29,(short)16,c.A1,_ov44);
                        c.RA = 2148536332; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
                        iSNDpatchkey(c, m);
                        // A zero from iSNDpatchkey ends the walk; a nonzero return means another
                        // record is rescaled.
                        if (c.V0 == 0) {
                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
                            break;
                        } else {
                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
                            c.V1 = mem.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,(uint)(c.SP + 16),c.V1);
                            uint _ov45 = c.V1;
                            // The cursor is scaled in steps: doubling plus itself gives 3x,
                            // shifting by 3 gives 24x, adding itself gives 25x, and the later
                            // shift by 2 gives 100x. Cursor 3 yields offset 300.
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,3,1,c.V0,_ov45);
                            uint _ov46 = c.V0;
                            uint _ov47 = c.V1;
                            c.V0 = _ov46 + _ov47;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,_ov46,_ov47);
                            uint _ov48 = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,3,c.V0,_ov48);
                            uint _ov49 = c.V0;
                            uint _ov50 = c.V1;
                            c.V0 = _ov49 + _ov50;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,_ov49,_ov50);
                            c.V1 = mem.ReadU32((uint)(c.S2 + 148)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,(uint)(c.S2 + 148),c.V1);
                            uint _ov51 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2,c.V0,_ov51);
                            uint _ov52 = c.V1;
                            uint _ov53 = c.V0;
                            c.V1 = _ov52 + _ov53;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,2,c.V1,_ov52,_ov53);
                            uint _ov54 = c.V1;
                            uint _ov55 = c.S1;
                            // V1 = table base + 100 * cursor + column. Record bytes +52 and +53
                            // are therefore per-column fields: the signed byte at +52 is read, and
                            // +53 receives the new level.
                            c.V1 = _ov54 + _ov55;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,17,c.V1,_ov54,_ov55);
                            c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.V1 + 52)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint _ov56 = c.S3;
                            uint _ov57 = c.V0;
                            // The new level is multiplied by the signed byte at +52, and only the
                            // low 32 bits in LO are kept.
                            long _ov58 = (long)(int)_ov56 * (long)(int)_ov57;
                            c.LO = (uint)_ov58;
                            c.HI = (uint)(_ov58 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(19,2,c.HI,c.LO,_ov56,_ov57,true);
                            // Only the low 8 bits of S3 are stored here, while the product above
                            // used the full value.
                            mem.WriteU8((uint)(c.V1 + 53), (byte)c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 + 53),c.S3);
                            c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8,c.T0,c.LO);
                            c.V0 = mem.ReadU32(c.S4 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S4 + 160,c.V0);
                            uint _ov59 = c.T0;
                            uint _ov60 = c.V0;
                            // That product is multiplied by the column's word at S4+160; again
                            // only LO is kept, so results past 32 bits wrap.
                            long _ov61 = (long)(int)_ov59 * (long)(int)_ov60;
                            c.LO = (uint)_ov61;
                            c.HI = (uint)(_ov61 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(8,2,c.HI,c.LO,_ov59,_ov60,true);
                            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2,c.V0,c.LO);
                            // The product is multiplied by this constant and HI is kept. Adding
                            // the product back, shifting right arithmetically by 13 and
                            // subtracting the product's sign word is the fixed-point pattern for
                            // signed division by a constant. V0 >> 31 is -1 for a negative
                            // product, so subtracting it adds 1 and the result truncates toward
                            // zero.
                            c.V1 = unchecked((uint)(int)((int)2181431296)); if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
                            uint _ov62 = c.V1;
                            c.V1 = c.V1 | 4137;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3,(ushort)4137,c.V1,_ov62);
                            uint _ov63 = c.V0;
                            uint _ov64 = c.V1;
                            long _ov65 = (long)(int)_ov63 * (long)(int)_ov64;
                            c.LO = (uint)_ov65;
                            c.HI = (uint)(_ov65 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2,3,c.HI,c.LO,_ov63,_ov64,true);
                            // A0 gets the cursor, A1 already holds the column and A2 gets the
                            // divided value, forming the three arguments of iSNDplatformfxlevel.
                            c.A0 = mem.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)(c.SP + 16),c.A0);
                            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3,c.V1,c.HI);
                            uint _ov66 = c.V1;
                            uint _ov67 = c.V0;
                            c.A2 = _ov66 + _ov67;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6,3,2,c.A2,_ov66,_ov67);
                            uint _ov68 = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 13);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6,6,13,c.A2,_ov68);
                            uint _ov69 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,31,c.V0,_ov69);
                            uint _ov70 = c.A2;
                            uint _ov71 = c.V0;
                            c.A2 = _ov70 - _ov71;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6,6,2,c.A2,_ov70,_ov71);
                            c.RA = 2148536456; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
                            iSNDplatformfxlevel(c, m);
                            // A0 is reloaded with the channel because the calls in the body may
                            // change it before the next iSNDpatchkey.
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                        }
                    }
                } else {
                    // V0 is set to -1 here, but after iSNDleaveaudio the function returns S0, the
                    // negative iSNDgetchan value.
                    c.V0 = 4294967295; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                }
                c.RA = 2148536472; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); // call
                iSNDleaveaudio(c, m);
                // The result is the channel from iSNDgetchan, or the negative result it gave.
                c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2,16,c.V0);
            } else {
                c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19,6,c.S3);
                // With the enable byte zero, nothing is called or written, and -10 (4294967286 as
                // a signed word) is returned.
                c.V0 = unchecked((uint)(int)((int)4294967286)); if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            }
            // The callee-saved registers are restored from their slots before the frame is
            // released.
            c.RA = mem.ReadU32((uint)(c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)(c.SP + 44),c.RA);
            c.S4 = mem.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20,(uint)(c.SP + 40),c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19,(uint)(c.SP + 36),c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18,(uint)(c.SP + 32),c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17,(uint)(c.SP + 28),c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)(c.SP + 24),c.S0);
            uint _ov72 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,(short)48,c.SP,_ov72);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(2306)] public static void iSPCH_GetMatchValue(CpuContext c, IMemory m) { var fn = __HookSlots[2306]; if (fn != null) { fn(c, m); return; } iSPCH_GetMatchValue_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static void iSPCH_GetMatchValue_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint _ov73 = c.A1;
            // The word at A0 + 8 + 4 * A1 is returned, so index 3 reads A0+20. No frame is needed
            // since nothing is called, and A0 and A1 are left modified.
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5,5,2,c.A1,_ov73);
            uint _ov74 = c.A0;
            uint _ov75 = c.A1;
            c.A0 = _ov74 + _ov75;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,5,c.A0,_ov74,_ov75);
            c.V0 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0 + 8,c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(2307)] public static void func_801010D0(CpuContext c, IMemory m) { var fn = __HookSlots[2307]; if (fn != null) { fn(c, m); return; } func_801010D0_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801010D0_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Only the low two bits of the unsigned byte at A0+3 are returned, a value from 0 to
            // 3; a byte of 14 gives 2.
            c.V0 = mem.ReadU8(c.A0 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _ov77 = c.V0;
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,(ushort)3,c.V0,_ov77);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(2308)] public static void func_801010DC(CpuContext c, IMemory m) { var fn = __HookSlots[2308]; if (fn != null) { fn(c, m); return; } func_801010DC_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801010DC_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The same byte at A0+3 is returned shifted right by 2, the upper six bits, from 0 to
            // 63; a byte of 14 gives 3.
            c.V0 = mem.ReadU8(c.A0 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _ov79 = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,2,c.V0,_ov79);
        }
    }
}
