/*
 * Runs game routines on an emulated CPU whose registers follow the MIPS calling convention:
 * arguments in A0–A3 and the fifth at SP+16, results in V0, and S0–S2 and RA saved and restored
 * around the body. LoadAllHelpShapes__Fv_Orig formats a name into a stack buffer and passes it to
 * loadshapeadr. It then calls FETexture_LoadPmx once for each of 59 indexes, each with its own
 * 32-byte table slot, and finally hands the returned address to purgememadr.
 * PSXDrawSquare__Fiiiii_Orig splices a 24-byte record into a chain kept in memory and writes four
 * corner points into it. The hook wrappers run a registered delegate instead of the _Orig body
 * when one is present, and every register change is echoed to PgxpCpu only while Pgxp.CpuTracking
 * is on.
 */
using System;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadAllHelpShapes__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __tmp1130; uint __tmp1131; uint __tmp1132; uint __tmp1133; uint __tmp1134; uint __tmp1135; uint __tmp1150;
            // Reserves an 80-byte frame: bytes 16 and up hold the sprintf output buffer, and bytes
            // 64–79 hold the four saved registers.
            __tmp1130 = c.SP; c.SP = c.SP - 80; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-80), c.SP, __tmp1130);
            __tmp1131 = c.SP; c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, __tmp1131);
            c.V0 = 2148597760; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.A1 = 2147549184; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            // A2 becomes sprintf's third argument, a word read from memory, and A1 below becomes
            // its second.
            c.A2 = b.ReadU32(c.V0 + 30624); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (UInt32)((UInt32)(c.V0 + 30624)), c.A2);
            __tmp1132 = c.A1; c.A1 = c.A1 + 10220; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)10220, c.A1, __tmp1132);
            // RA and S0–S2 are saved because the calls below overwrite RA and the loop keeps its
            // own state in S0–S2, and the caller expects those registers back unchanged.
            b.WriteU32(c.SP + 76, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (UInt32)((UInt32)(c.SP + 76)), c.RA);
            b.WriteU32(c.SP + 72, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (UInt32)((UInt32)(c.SP + 72)), c.S2);
            b.WriteU32(c.SP + 68, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (UInt32)((UInt32)(c.SP + 68)), c.S1);
            b.WriteU32(c.SP + 64, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (UInt32)((UInt32)(c.SP + 64)), c.S0);
            // RA is loaded with a fixed value before each call so the callee sees the return
            // address it would get at that call site.
            c.RA = 2147807432; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            // A0 is set again because sprintf may change it, and loadshapeadr must read the same
            // stack buffer that sprintf just filled.
            __tmp1133 = c.SP; c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, __tmp1133);
            c.A1 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147807444; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.loadshapeadr(c, m);
            // The address from loadshapeadr is kept in S1 so it survives the 59 calls and can
            // still be handed to purgememadr afterwards.
            c.S1 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
            // A zero address skips both the loading loop and purgememadr, so nothing is loaded or
            // released.
            if (c.S1 == 0) { c.S0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
            else
            {
                c.S0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                c.S2 = 2147811328; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(18, c.S2);
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                while (true)
                {
                    // Interrupts are polled once per pass so the runtime can service them during
                    // this long loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                    // Each index gets a 32-byte slot: index 3 gives offset 96, which is added
                    // below to the table base read from S2+12020.
                    __tmp1134 = c.S0; c.V0 = c.S0 << 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 5, c.V0, __tmp1134);
                    // The table base is read again on every pass, not cached, so any change to
                    // that word between calls is picked up.
                    c.A2 = b.ReadU32(c.S2 + 12020); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (UInt32)((UInt32)(c.S2 + 12020)), c.A2);
                    // The index is raised after A1 has taken the old value, so the passes receive
                    // 0 through 58.
                    __tmp1135 = c.S0; c.S0 = c.S0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, __tmp1135);
                    __tmp1150 = c.A2; c.A2 = __tmp1150 + c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, c.A2, __tmp1150, c.V0);
                    c.RA = 2147807488; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_front.FETexture_LoadPmx__FPciP18tTexture_ShapeInfo(c, m);
                    // Signed test on the already raised index: after the pass for index 58, S0 is
                    // 59, the test fails and the loop stops after exactly 59 calls.
                    c.V0 = (UInt32)((int)(c.S0) < (int)(59) ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)59, c.V0, c.S0);
                    if (c.V0 == 0) break;
                    // A0 is set again before the next call because FETexture_LoadPmx may change
                    // it.
                    c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                }
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                // purgememadr receives the address from loadshapeadr in A0, once all 59 entries
                // have been passed to FETexture_LoadPmx.
                c.RA = 2147807508; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.purgememadr(c, m);
            }
            // Restores RA and S0–S2 from the frame and then drops the 80 bytes, leaving SP as the
            // caller had it.
            c.RA = b.ReadU32(c.SP + 76); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (UInt32)((UInt32)(c.SP + 76)), c.RA);
            c.S2 = b.ReadU32(c.SP + 72); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (UInt32)((UInt32)(c.SP + 72)), c.S2);
            c.S1 = b.ReadU32(c.SP + 68); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (UInt32)((UInt32)(c.SP + 68)), c.S1);
            c.S0 = b.ReadU32(c.SP + 64); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (UInt32)((UInt32)(c.SP + 64)), c.S0);
            __tmp1130 = c.SP; c.SP = c.SP + 80; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)80, c.SP, __tmp1130);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(885)]
        public static void PSXDrawSquare__Fiiiii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 885 of __HookSlots is read on each call. When it holds a delegate, that
            // delegate runs in place of PSXDrawSquare__Fiiiii_Orig and gets the same context and
            // memory.
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> __hook = __HookSlots[885];
            if (__hook != null) { __hook(c, m); return; }
            PSXDrawSquare__Fiiiii_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PSXDrawSquare__Fiiiii_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __tmp1136; uint __tmp1137; uint __tmp1138; uint __tmp1139; uint __tmp1140; uint __tmp1141; uint __tmp1142; uint __tmp1143; uint __tmp1144; uint __tmp1145; uint __tmp1146; uint __tmp1147; uint __tmp1148; uint __tmp1149; uint __tmp1151; uint __tmp1152;
            // T4 holds the address of a word that points to the next free record; T2 below is the
            // address of a word that heads the chain.
            c.T4 = 528482304; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(12, c.T4);
            __tmp1136 = c.T4; c.T4 = c.T4 | 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(12, 12, (ushort)4, c.T4, __tmp1136);
            c.T1 = 16711680; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
            // T1 becomes the mask 0x00FFFFFF and T3 the mask 0xFF000000, which split each link
            // word into a top byte and a 24-bit link.
            __tmp1137 = c.T1; c.T1 = c.T1 | 65535; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(9, 9, (ushort)65535, c.T1, __tmp1137);
            c.T3 = 4278190080; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(11, c.T3);
            // A3 becomes first coordinate plus third argument, giving the far edge; with A1=10 and
            // A3=30 it is 40.
            __tmp1138 = c.A1; __tmp1139 = c.A3; c.A3 = __tmp1138 + __tmp1139; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 5, 7, c.A3, __tmp1138, __tmp1139);
            c.T0 = b.ReadU32(c.T4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (UInt32)((UInt32)(c.T4)), c.T0);
            c.T2 = 528482304; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
            c.T2 = b.ReadU32(c.T2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (UInt32)((UInt32)(c.T2)), c.T2);
            c.V1 = b.ReadU32(c.T0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (UInt32)((UInt32)(c.T0)), c.V1);
            c.V0 = b.ReadU32(c.T2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (UInt32)((UInt32)(c.T2)), c.V0);
            __tmp1140 = c.V1; __tmp1141 = c.T3; c.V1 = __tmp1140 & __tmp1141; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 11, c.V1, __tmp1140, __tmp1141);
            __tmp1142 = c.V0; __tmp1143 = c.T1; c.V0 = __tmp1142 & __tmp1143; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 9, c.V0, __tmp1142, __tmp1143);
            // The new record's first word keeps its own top byte and takes the 24-bit link that
            // the head word held, so the new record now points to whatever the head pointed to.
            __tmp1144 = c.V1; __tmp1145 = c.V0; c.V1 = __tmp1144 | __tmp1145; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, __tmp1144, __tmp1145);
            b.WriteU32(c.T0, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (UInt32)((UInt32)(c.T0)), c.V1);
            c.V1 = c.T0 + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 8, (short)24, c.V1, c.T0);
            c.T5 = b.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(13, (UInt32)((UInt32)(c.SP + 16)), c.T5);
            c.V0 = b.ReadU32(c.T2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (UInt32)((UInt32)(c.T2)), c.V0);
            __tmp1146 = c.T0; __tmp1147 = c.T1; c.T1 = __tmp1146 & __tmp1147; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(9, 8, 9, c.T1, __tmp1146, __tmp1147);
            // The free pointer moves 24 bytes past this record, which is exactly the space filled
            // below: a 4-byte link, a 4-byte word and four 4-byte points.
            b.WriteU32(c.T4, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (UInt32)((UInt32)(c.T4)), c.V1);
            __tmp1148 = c.V0; __tmp1149 = c.T3; c.V0 = __tmp1148 & __tmp1149; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 11, c.V0, __tmp1148, __tmp1149);
            __tmp1151 = c.V0; c.V0 = __tmp1151 | c.T1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 9, c.V0, __tmp1151, c.T1);
            // The head word keeps its top byte and now links to the new record, which finishes the
            // splice at the front of the chain.
            b.WriteU32(c.T2, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (UInt32)((UInt32)(c.T2)), c.V0);
            c.V0 = 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // The whole first argument is stored at +4 before the byte at +7 is written. That byte
            // lies inside the same word, so reversing the two writes would let this one overwrite
            // it.
            b.WriteU32(c.T0 + 4, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (UInt32)((UInt32)(c.T0 + 4)), c.A0);
            b.WriteU8(c.T0 + 7, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((UInt32)((UInt32)(c.T0 + 7)), c.V0);
            c.V0 = 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.T0 + 10, (ushort)c.A2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, (UInt32)((UInt32)(c.T0 + 10)), c.A2);
            b.WriteU16(c.T0 + 14, (ushort)c.A2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, (UInt32)((UInt32)(c.T0 + 14)), c.A2);
            // The fifth argument, read from SP+16, is added to the second to give the lower edge:
            // with A2=20 and a fifth argument of 5, the lower edge is 25.
            __tmp1152 = c.A2; c.A2 = __tmp1152 + c.T5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 13, c.A2, __tmp1152, c.T5);
            // This byte falls inside the link word written earlier at +0, so it must come after
            // that write or the link write would clear it.
            b.WriteU8(c.T0 + 3, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((UInt32)((UInt32)(c.T0 + 3)), c.V0);
            // The four corners go in order: (A1,A2), (A1+A3,A2), (A1,A2+fifth), (A1+A3,A2+fifth).
            // With 10,20,30,5 that gives (10,20), (40,20), (10,25), (40,25). Each value is cut to
            // 16 bits.
            b.WriteU16(c.T0 + 8, (ushort)c.A1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, (UInt32)((UInt32)(c.T0 + 8)), c.A1);
            b.WriteU16(c.T0 + 12, (ushort)c.A3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, (UInt32)((UInt32)(c.T0 + 12)), c.A3);
            b.WriteU16(c.T0 + 16, (ushort)c.A1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, (UInt32)((UInt32)(c.T0 + 16)), c.A1);
            b.WriteU16(c.T0 + 18, (ushort)c.A2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, (UInt32)((UInt32)(c.T0 + 18)), c.A2);
            b.WriteU16(c.T0 + 20, (ushort)c.A3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, (UInt32)((UInt32)(c.T0 + 20)), c.A3);
            b.WriteU16(c.T0 + 22, (ushort)c.A2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, (UInt32)((UInt32)(c.T0 + 22)), c.A2);
         }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(886)]
        public static void PSXDrawGouraudSquare__Fiiiiiiii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 886 works the same way as slot 885. A registered delegate replaces
            // PSXDrawGouraudSquare__Fiiiiiiii_Orig completely; otherwise the _Orig body runs with
            // the same context.
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> __hook = __HookSlots[886];
            if (__hook != null) { __hook(c, m); return; }
            PSXDrawGouraudSquare__Fiiiiiiii_Orig(c, m);
        }
    }
}
