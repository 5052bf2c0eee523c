/*
 * Clips a source rectangle against four limits in a fixed memory block and, if any area is left,
 * builds one 24-byte draw-move packet through SetDrawMove and links it into a packet chain. Two
 * hook-slot entries follow, each running its delegate from __HookSlots when one is set and
 * otherwise its _Orig body. _patch_gte_Orig gets a table pointer from an indirect call and
 * overwrites six words there, but only when six reference words match exactly. It runs inside
 * EnterCriticalSection_nfs4/ExitCriticalSection_nfs4 and calls FlushCache afterward.
 * _patch_gte_handler_1_Orig stores registers into the area at K0 before entering
 * startIntrVSync_nfs4. Register updates are mirrored to PgxpCpu, by MIPS register number, only
 * while Pgxp.CpuTracking is on.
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
        /// Inputs: A0 points to a record, and A1 and A2 hold the destination X and Y. The method
        /// overwrites argument and temporary registers. RA and S0 are saved at SP+28 and SP+24 in a
        /// 32-byte frame and reloaded before return, so the SetDrawMove call cannot leave them
        /// changed for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void fastmovfxya_Orig(CpuContext c, IMemory M)
        {
            // The cast requires M to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            var m = (PSMemory)M;
            // The pre-update SP is kept so the tracker can record the subtraction with its old
            // operand. Each xOrig local below serves the same purpose for its own instruction.
            ulong xOrigSp = (nuint)(uint)(int)c.SP;
            //SP = SP - 32
            c.SP = (uint)(((int)c.SP - 32));
            if (Pgxp.CpuTracking)
            {
                // The tracker receives the destination and source register numbers (29 is SP), the
                // signed immediate, the new value and the old one.
                PgxpCpu.Addi((int)29, (int)29, unchecked((short)-32), c.SP, (uint)(xOrigSp));
            }

            //T0 = A1
            c.T0 = (uint)((c.A1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move((int)8, (int)5, c.T0);
            }

            //T1 = A2
            c.T1 = (uint)((c.A2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move((int)9, (int)6, c.T1);
            }

            //PSMemory.write_word(M, (int)SP, 28, RA)
            m.WriteU32((uint)((c.SP + 28)), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)31, (uint)((c.SP + 28)), c.RA);
            }

            //PSMemory.write_word(M, (int)SP, 24, S0)
            m.WriteU32((uint)((c.SP + 24)), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)16, (uint)((c.SP + 24)), c.S0);
            }

            //A1 = (int)(short)PSMemory.u16((PSMemory)M, (int)get_register(A0, 4))
            c.A1 = (uint)((int)(short)m.ReadU16((uint)((c.A0 + 4))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh((int)5, (uint)((c.A0 + 4)), c.A1);
            }

            //V1 = PSMemory.read_word((PSMemory)M, (int)get_register(A0, 12))
            c.V1 = m.ReadU32((uint)((c.A0 + 12)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)3, (uint)((c.A0 + 12)), c.V1);
            }

            //A0 = (int)(short)PSMemory.u16((PSMemory)M, (int)get_register(A0, 6))
            c.A0 = (uint)((int)(short)m.ReadU16((uint)((c.A0 + 6))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh((int)4, (uint)((c.A0 + 6)), c.A0);
            }

            //V0 = SignExtend(V1) << 20
            ulong xOrigV1v5_15;
            xOrigV1v5_15 = (nuint)(uint)(int)c.V1;
            // Shifting left 20 and then arithmetic-right 20 sign-extends the low 12 bits of the
            // +12 word into A3, the source X. For example, 0x00000123 gives 0x123 and 0x00000FFF
            // gives -1.
            c.V0 = (uint)(((int)c.V1 << 20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)2, (int)3, 20, c.V0, (uint)(xOrigV1v5_15));
            }

            //A3 = (int)V0 >> 20
            {
                ulong xOrigV0v9_23 = (nuint)(uint)(int)c.V0;
                c.A3 = (uint)(((int)c.V0 >> 20));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra((int)7, (int)2, 20, c.A3, (uint)(xOrigV0v9_23));
                }
            }

            //A2 = SignExtend(V1) << 4
            ulong xOrigV1v9_26;
            xOrigV1v9_26 = (nuint)(uint)(int)c.V1;
            // This left shift by 4, together with the arithmetic right shift by 20 in both arms
            // below, sign-extends bits 16–27 of the same word into A2, the source Y. For example,
            // 0x01230000 gives 0x123.
            c.A2 = (uint)(((int)c.V1 << 4));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)6, (int)3, 4, c.A2, (uint)(xOrigV1v9_26));
            }

            //V0 = LUI(0x8015)
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)2, c.V0);
            }

            //T2 = V0 + -25556
            ulong xOrigV0v19_41;
            // T2 = 0x80150000 - 25556 = 0x80149C2C is the limits block. Words +4 and +8 are
            // offsets added to the clipped position. Words +24, +28, +32 and +36 are compared
            // against the left edge, top edge, right edge and bottom edge.
            xOrigV0v19_41 = (nuint)(uint)(int)c.V0;
            c.T2 = (uint)((int)c.V0 - 25556);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)10, (int)2, unchecked((short)-25556), c.T2, (uint)(xOrigV0v19_41));
            }

            //V0 = PSMemory.read_word((PSMemory)M, (int)T2, 24)
            c.V0 = m.ReadU32((uint)((c.T2 + 24)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)2, (uint)((c.T2 + 24)), c.V0);
            }

            //V0 = (int)V0 - (int)T0
            ulong xOrigV0v24_52;
            ulong xOrigT0v26;
            xOrigV0v24_52 = (nuint)(uint)(int)c.V0;
            xOrigT0v26 = (nuint)(uint)(int)c.T0;
            // V0 is how far the left limit lies to the right of X. A positive V0 means the
            // rectangle starts outside the limit and its left part must be cut.
            c.V0 = (uint)((int)c.V0 - (int)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub((int)2, (int)2, (int)8, c.V0, (uint)(xOrigV0v24_52), (uint)(xOrigT0v26));
            }

            //if ((int)V0 <= 0x0)
            if ((int)c.V0 <= (nint)0x0)
            {
                {
                    //A2 = (int)A2 >> 20
                    ulong xOrigA2v32_57;
                    xOrigA2v32_57 = (nuint)(uint)(int)c.A2;
                    c.A2 = (uint)(((int)c.A2 >> 20));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra((int)6, (int)6, 20, c.A2, (uint)(xOrigA2v32_57));
                    }
                }
            }
            else
            {
                {
                    //A2 = (int)A2 >> 20
                    ulong xOrigA2v35_62;
                    xOrigA2v35_62 = (nuint)(uint)(int)c.A2;
                    c.A2 = (uint)(((int)c.A2 >> 20));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra((int)6, (int)6, 20, c.A2, (uint)(xOrigA2v35_62));
                    }

                    //T0 = T0 + V0
                    ulong xOrigT0v38_65;
                    ulong xOrigV0v39_65;
                    xOrigT0v38_65 = (nuint)(uint)(int)c.T0;
                    xOrigV0v39_65 = (nuint)(uint)(int)c.V0;
                    c.T0 = (uint)((int)c.T0 + (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add((int)8, (int)8, (int)2, c.T0, (uint)(xOrigT0v38_65), (uint)(xOrigV0v39_65));
                    }

                    //A3 = A3 + V0
                    ulong xOrigA3v41_68;
                    ulong xOrigV0v42_68;
                    xOrigA3v41_68 = (nuint)(uint)(int)c.A3;
                    xOrigV0v42_68 = (nuint)(uint)(int)c.V0;
                    c.A3 = (uint)((int)c.A3 + (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add((int)7, (int)7, (int)2, c.A3, (uint)(xOrigA3v41_68), (uint)(xOrigV0v42_68));
                    }

                    //A1 = A1 - V0
                    ulong xOrigA1v44_71;
                    ulong xOrigV0v45_71;
                    xOrigA1v44_71 = (nuint)(uint)(int)c.A1;
                    xOrigV0v45_71 = (nuint)(uint)(int)c.V0;
                    c.A1 = (uint)((int)c.A1 - (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub((int)5, (int)5, (int)2, c.A1, (uint)(xOrigA1v44_71), (uint)(xOrigV0v45_71));
                    }
                }
            }

            //V1 = PSMemory.read_word((PSMemory)M, (int)T2, 32)
            c.V1 = m.ReadU32((uint)((c.T2 + 32)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)3, (uint)((c.T2 + 32)), c.V1);
            }

            //V0 = T0 + A1
            ulong xOrigT0v53_77;
            ulong xOrigA1v54_77;
            xOrigT0v53_77 = (nuint)(uint)(int)c.T0;
            xOrigA1v54_77 = (nuint)(uint)(int)c.A1;
            c.V0 = (uint)((int)c.T0 + (int)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)2, (int)8, (int)5, c.V0, (uint)(xOrigT0v53_77), (uint)(xOrigA1v54_77));
            }

            //V0 = (int)V0 - (int)V1
            ulong xOrigV0v55_78;
            ulong xOrigV1v55_83;
            xOrigV0v55_78 = (nuint)(uint)(int)c.V0;
            xOrigV1v55_83 = (nuint)(uint)(int)c.V1;
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub((int)2, (int)2, (int)3, c.V0, (uint)(xOrigV0v55_78), (uint)(xOrigV1v55_83));
            }

            //if ((int)V0 > 0x0)
            if ((int)c.V0 > (nint)0x0)
            {
                {
                    //A1 = A1 - V0
                    ulong xOrigA1v59_84;
                    ulong xOrigV0v60_84;
                    xOrigA1v59_84 = (nuint)(uint)(int)c.A1;
                    xOrigV0v60_84 = (nuint)(uint)(int)c.V0;
                    c.A1 = (uint)((int)c.A1 - (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub((int)5, (int)5, (int)2, c.A1, (uint)(xOrigA1v59_84), (uint)(xOrigV0v60_84));
                    }
                }
            }

            //V0 = PSMemory.read_word((PSMemory)M, (int)T2, 28)
            c.V0 = m.ReadU32((uint)((c.T2 + 28)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)2, (uint)((c.T2 + 28)), c.V0);
            }

            //V0 = (int)V0 - (int)T1
            ulong xOrigV0v63_88;
            ulong xOrigT1v65;
            xOrigV0v63_88 = (nuint)(uint)(int)c.V0;
            xOrigT1v65 = (nuint)(uint)(int)c.T1;
            c.V0 = (uint)((int)c.V0 - (int)c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub((int)2, (int)2, (int)9, c.V0, (uint)(xOrigV0v63_88), (uint)(xOrigT1v65));
            }

            //if ((int)V0 > 0x0)
            if ((int)c.V0 > (nint)0x0)
            {
                {
                    //T1 = T1 + V0
                    ulong xOrigT1v67_91;
                    ulong xOrigV0v68_91;
                    xOrigT1v67_91 = (nuint)(uint)(int)c.T1;
                    xOrigV0v68_91 = (nuint)(uint)(int)c.V0;
                    c.T1 = (uint)((int)c.T1 + (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add((int)9, (int)9, (int)2, c.T1, (uint)(xOrigT1v67_91), (uint)(xOrigV0v68_91));
                    }

                    //A2 = A2 + V0
                    ulong xOrigA2v70_94;
                    ulong xOrigV0v71_94;
                    xOrigA2v70_94 = (nuint)(uint)(int)c.A2;
                    xOrigV0v71_94 = (nuint)(uint)(int)c.V0;
                    c.A2 = (uint)((int)c.A2 + (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add((int)6, (int)6, (int)2, c.A2, (uint)(xOrigA2v70_94), (uint)(xOrigV0v71_94));
                    }

                    //A0 = A0 - V0
                    ulong xOrigA0v73_97;
                    ulong xOrigV0v74_97;
                    xOrigA0v73_97 = (nuint)(uint)(int)c.A0;
                    xOrigV0v74_97 = (nuint)(uint)(int)c.V0;
                    c.A0 = (uint)((int)c.A0 - (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub((int)4, (int)4, (int)2, c.A0, (uint)(xOrigA0v73_97), (uint)(xOrigV0v74_97));
                    }
                }
            }

            //V1 = PSMemory.read_word((PSMemory)M, (int)T2, 36)
            c.V1 = m.ReadU32((uint)((c.T2 + 36)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)3, (uint)((c.T2 + 36)), c.V1);
            }

            //V0 = T1 + A0
            ulong xOrigT1v76_100;
            ulong xOrigA0v77_100;
            xOrigT1v76_100 = (nuint)(uint)(int)c.T1;
            xOrigA0v77_100 = (nuint)(uint)(int)c.A0;
            c.V0 = (uint)((int)c.T1 + (int)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)2, (int)9, (int)4, c.V0, (uint)(xOrigT1v76_100), (uint)(xOrigA0v77_100));
            }

            //V0 = (int)V0 - (int)V1
            ulong xOrigV0v78_101;
            ulong xOrigV1v78_106;
            xOrigV0v78_101 = (nuint)(uint)(int)c.V0;
            xOrigV1v78_106 = (nuint)(uint)(int)c.V1;
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub((int)2, (int)2, (int)3, c.V0, (uint)(xOrigV0v78_101), (uint)(xOrigV1v78_106));
            }

            //if ((int)V0 > 0x0)
            if ((int)c.V0 > (nint)0x0)
            {
                {
                    //A0 = A0 - V0
                    ulong xOrigA0v82_107;
                    ulong xOrigV0v83_107;
                    xOrigA0v82_107 = (nuint)(uint)(int)c.A0;
                    xOrigV0v83_107 = (nuint)(uint)(int)c.V0;
                    c.A0 = (uint)((int)c.A0 - (int)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub((int)4, (int)4, (int)2, c.A0, (uint)(xOrigA0v82_107), (uint)(xOrigV0v83_107));
                    }
                }
            }

            //write_half(SP, 16, (ushort)A3)
            m.WriteU16((uint)((c.SP + 16)), (ushort)((ushort)c.A3));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh((int)7, (uint)((c.SP + 16)), c.A3);
            }

            //write_half(SP, 18, (ushort)A2)
            m.WriteU16((uint)((c.SP + 18)), (ushort)((ushort)c.A2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh((int)6, (uint)((c.SP + 18)), c.A2);
            }

            //write_half(SP, 20, (ushort)A1)
            m.WriteU16((uint)((c.SP + 20)), (ushort)((ushort)c.A1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh((int)5, (uint)((c.SP + 20)), c.A1);
            }

            //if ((int)A1 <= 0x0)
            if ((int)c.A1 <= (nint)0x0)
            {
                {
                    //write_half(SP, 22, (ushort)A0)
                    m.WriteU16((uint)((c.SP + 22)), (ushort)((ushort)c.A0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh((int)4, (uint)((c.SP + 22)), c.A0);
                    }
                }
            }
            else
            {
                {
                    //write_half(SP, 22, (ushort)A0)
                    m.WriteU16((uint)((c.SP + 22)), (ushort)((ushort)c.A0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh((int)4, (uint)((c.SP + 22)), c.A0);
                    }

                    //if ((int)A0 <= 0x0)
                    if ((int)c.A0 <= (nint)0x0)
                    {
                        {
                            //A1 = SP + 16
                            c.A1 = (uint)((c.SP + 16));
                            // A1 = SP+16 passes the stack rectangle as the second argument to
                            // SetDrawMove.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi((int)5, (int)29, 16, c.A1, c.SP);
                            }
                        }
                    }
                    else
                    {
                        {
                            //A1 = SP + 16
                            c.A1 = (uint)((c.SP + 16));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi((int)5, (int)29, 16, c.A1, c.SP);
                            }

                            //S0 = LUI(0x8014)
                            c.S0 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui((int)16, c.S0);
                            }

                            //S0 = PSMemory.read_word((PSMemory)M, (int)S0, -3704)
                            c.S0 = m.ReadU32((uint)((int)c.S0 + (int)unchecked((int)0xFFFFF188)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw((int)16, (uint)((c.S0 + unchecked((int)0xFFFFF188))), c.S0);
                            }

                            //A2 = PSMemory.read_word((PSMemory)M, (int)T2, 4)
                            c.A2 = m.ReadU32((uint)((c.T2 + 4)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw((int)6, (uint)((c.T2 + 4)), c.A2);
                            }

                            //A3 = PSMemory.read_word((PSMemory)M, (int)T2, 8)
                            c.A3 = m.ReadU32((uint)((c.T2 + 8)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw((int)7, (uint)((c.T2 + 8)), c.A3);
                            }

                            //V0 = S0 + 24
                            c.V0 = (uint)((c.S0 + 24));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi((int)2, (int)16, 24, c.V0, c.S0);
                            }

                            //A0 = S0
                            c.A0 = (uint)((c.S0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move((int)4, (int)16, c.A0);
                            }

                            //A2 = A2 + T0
                            ulong xOrigA2v139_103;
                            ulong xOrigT0v140;
                            xOrigA2v139_103 = (nuint)(uint)(int)c.A2;
                            xOrigT0v140 = (nuint)(uint)(int)c.T0;
                            c.A2 = (uint)((int)c.A2 + (int)c.T0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add((int)6, (int)6, (int)8, c.A2, (uint)(xOrigA2v139_103), (uint)(xOrigT0v140));
                            }

                            //AT = LUI(0x8014)
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui((int)1, c.At);
                            }

                            //write_word((PSMemory)M, (int)AT, -3704, V0)
                            m.WriteU32((uint)((c.At + unchecked((int)0xFFFFF188))), c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw((int)2, (uint)((int)c.At + unchecked((int)0xFFFFF188)), c.V0);
                            }

                            //A3 = A3 + T1
                            ulong xOrigA3v145_104;
                            ulong xOrigT1v146;
                            xOrigA3v145_104 = (nuint)(uint)(int)c.A3;
                            xOrigT1v146 = (nuint)(uint)(int)c.T1;
                            c.A3 = (uint)((int)c.A3 + (int)c.T1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add((int)7, (int)7, (int)9, c.A3, (uint)(xOrigA3v145_104), (uint)(xOrigT1v146));
                            }

                            //RA = 0x80106DC8
                            c.RA = 0x80106DC8u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const((int)31, c.RA);
                            }

                            SetDrawMove(c, M);

                            //V0 = LUI(0x8014)
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui((int)2, c.V0);
                            }

                            //V0 = PSMemory.read_word((PSMemory)M, (int)V0, -3712)
                            c.V0 = m.ReadU32((uint)((int)c.V0 + unchecked((int)0xFFFFF180)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw((int)2, (uint)((c.V0 + unchecked((int)0xFFFFF180))), c.V0);
                            }

                            //T5 = LUI(0x8014)
                            c.T5 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui((int)13, c.T5);
                            }

                            //T5 = PSMemory.read_word((PSMemory)M, (int)T5, -3712)
                            c.T5 = m.ReadU32((uint)((int)c.T5 + unchecked((int)0xFFFFF180)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw((int)13, (uint)((c.T5 + unchecked((int)0xFFFFF180))), c.T5);
                            }

                            //T6 = PSMemory.read_word_left((PSMemory)M, (int)T6, (int)V0, 2)
                            c.T6 = m.ReadWordLeft((uint)(c.T6), (uint)((c.V0 + 2)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate((int)14);
                            }

                            //T7 = SLL(S0, 8, 32)
                            c.T7 = (uint)(((uint)c.S0 << 8));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll((int)15, (int)16, 8, c.T7, c.S0);
                            }

                            //PSMemory.write_word_left((PSMemory)M, (int)S0, 2, T6)
                            m.WriteWordLeft((uint)((c.S0 + 2)), c.T6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem((uint)((c.S0 + 2)), c.T6);
                            }

                            //PSMemory.write_word_left((PSMemory)M, (int)V0, 2, T7)
                            m.WriteWordLeft((uint)((c.V0 + 2)), c.T7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem((uint)((c.V0 + 2)), c.T7);
                            }

                            //AT = LUI(0x8014)
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui((int)1, c.At);
                            }

                            //write_word((PSMemory)M, (int)AT, -3712, S0)
                            m.WriteU32((uint)((c.At + unchecked((int)0xFFFFF180))), c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw((int)16, (uint)((int)c.At + unchecked((int)0xFFFFF180)), c.S0);
                            }
                        }
                    }
                }
            }

            //RA = PSMemory.read_word((PSMemory)M, (int)SP, 28)
            c.RA = m.ReadU32((uint)((c.SP + 28)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)31, (uint)((c.SP + 28)), c.RA);
            }

            //S0 = PSMemory.read_word((PSMemory)M, (int)SP, 24)
            c.S0 = m.ReadU32((uint)((c.SP + 24)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)16, (uint)((c.SP + 24)), c.S0);
            }

            //SP = SP + 32
            {
                ulong xOrigSpv158;
                xOrigSpv158 = (nuint)(uint)(int)c.SP;
                c.SP = (uint)(((int)c.SP + 32));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)29, (int)29, 32, c.SP, (uint)(xOrigSpv158));
                }
            }

            return;
        }

        /// <summary>
        /// Hook entry for slot 2429. A non-null delegate receives the same context and memory and
        /// replaces the body entirely; _patch_gte_Orig is not run after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2429)]
        public static void _patch_gte(CpuContext c, IMemory M)
        {
            var h = __HookSlots[2429];
            if (h != null)
            {
                h(c, M);
                return;
            }

            _patch_gte_Orig(c, M);
        }

        /// <summary>
        /// Keeps RA in a fixed global word rather than a stack frame. It fetches a base pointer
        /// through a dispatched call and compares six words at that pointer's +24 word plus 40 with
        /// six reference words. Only on a full match does it copy six replacement words there.
        /// FlushCache then runs before the critical section is left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_gte_Orig(CpuContext c, IMemory M)
        {
            var m = (PSMemory)M;
            //AT = LUI(0x8015)
            c.At = 0x80150000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)1, c.At);
            }

            //write_word((PSMemory)M, (int)AT, -25400, RA)
            m.WriteU32((uint)((int)c.At + unchecked((int)0xFFFF9CC8)), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)31, (uint)((int)c.At + unchecked((int)0xFFFF9CC8)), c.RA);
            }

            //RA = 0x80106E10
            c.RA = 0x80106E10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const((int)31, c.RA);
            }

            // The patching below runs between EnterCriticalSection_nfs4 and the matching
            // ExitCriticalSection_nfs4 at the end.
            EnterCriticalSection_nfs4(c, M);

            //T1 = 0x56
            c.T1 = 86u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const((int)9, c.T1);
            }

            //T2 = 0xB0
            c.T2 = 176u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const((int)10, c.T2);
            }

            //RA = 0x80106E20
            c.RA = 0x80106E20u;

            // Dispatcher.Call transfers control to the address in T2, with T1 as the selector.
            // Afterward V0 is used as a pointer: the word at V0+24, plus 40, is the patch target.
            Dispatcher.Call(c, M, c.T2);

            //V0 = PSMemory.read_word((PSMemory)M, (int)V0, 24)
            c.V0 = m.ReadU32((uint)((c.V0 + 24)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)2, (uint)((c.V0 + 24)), c.V0);
            }

            //V0 = V0 + 40
            ulong xOrigV0v12_48;
            xOrigV0v12_48 = (nuint)(uint)(int)c.V0;
            c.V0 = (uint)((int)c.V0 + 40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)2, (int)2, 40, c.V0, (uint)(xOrigV0v12_48));
            }

            //T7 = V0
            c.T7 = (uint)((c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move((int)15, (int)2, c.T7);
            }

            //T2 = LUI(0x8010)
            c.T2 = 0x80100000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)10, c.T2);
            }

            //T2 = T2 + 28332
            ulong xOrigT2v16_57;
            xOrigT2v16_57 = (nuint)(uint)(int)c.T2;
            c.T2 = (uint)((int)c.T2 + 28332);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)10, (int)10, unchecked((short)28332), c.T2, (uint)(xOrigT2v16_57));
            }

            //T1 = LUI(0x8010)
            c.T1 = 0x80100000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)9, c.T1);
            }

            //T1 = T1 + 28356
            ulong xOrigT1v21_64;
            xOrigT1v21_64 = (nuint)(uint)(int)c.T1;
            c.T1 = (uint)((int)c.T1 + 28356);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)9, (int)9, unchecked((short)28356), c.T1, (uint)(xOrigT1v21_64));
            }

            // Interrupts.Poll runs at the top of each iteration. The loop compares one reference
            // word with one target word per pass and advances both pointers. The first difference
            // sets mismatch and exits with V0 one word past that word. Six equal words end the
            // loop when T2 reaches T1, with V0 at target + 24.
            bool mismatch = false;
            while (true)
            {
                Interrupts.Poll(c, M);
                //V1 = PSMemory.read_word((PSMemory)M, (int)T2, 0)
                c.V1 = m.ReadU32((uint)((c.T2)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw((int)3, (uint)((c.T2)), c.V1);
                }

                //T3 = PSMemory.read_word((PSMemory)M, (int)V0, 0)
                c.T3 = m.ReadU32((uint)((c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw((int)11, (uint)((c.V0)), c.T3);
                }

                //T2 = T2 + 4
                ulong xOrigT2v27_75;
                xOrigT2v27_75 = (nuint)(uint)(int)c.T2;
                c.T2 = (uint)((int)c.T2 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)10, (int)10, 4, c.T2, (uint)(xOrigT2v27_75));
                }

                //if (V1 != T3)
                if (c.V1 != c.T3)
                {
                    //V0 = V0 + 4
                    ulong xOrigV0v28_80;
                    xOrigV0v28_80 = (nuint)(uint)(int)c.V0;
                    c.V0 = (uint)((int)c.V0 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi((int)2, (int)2, 4, c.V0, (uint)(xOrigV0v28_80));
                    }

                    mismatch = true;
                    break;
                }

                //V0 = V0 + 4
                ulong xOrigV0v31_84;
                xOrigV0v31_84 = (nuint)(uint)(int)c.V0;
                c.V0 = (uint)((int)c.V0 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)2, (int)2, 4, c.V0, (uint)(xOrigV0v31_84));
                }

                //while (T2 != T1)
                if (c.T2 == c.T1)
                {
                    break;
                }
            }

            // The replacement is written only when all six target words equal the reference words.
            // Any difference leaves the target untouched, though FlushCache and the exit still
            // run.
            if (!mismatch)
            {
                //V0 = T7
                c.V0 = (uint)((c.T7));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move((int)2, (int)15, c.V0);
                }

                //T2 = LUI(0x8010)
                c.T2 = 0x80100000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)10, c.T2);
                }

                //T2 = T2 + 28356
                ulong xOrigT2v35_89;
                xOrigT2v35_89 = (nuint)(uint)(int)c.T2;
                c.T2 = (uint)((int)c.T2 + 28356);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)10, (int)10, unchecked((short)28356), c.T2, (uint)(xOrigT2v35_89));
                }

                //T1 = LUI(0x8010)
                c.T1 = 0x80100000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)9, c.T1);
                }

                //T1 = T1 + 28380
                ulong xOrigT1v40_97;
                xOrigT1v40_97 = (nuint)(uint)(int)c.T1;
                c.T1 = (uint)((int)c.T1 + 28380);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)9, (int)9, unchecked((short)28380), c.T1, (uint)(xOrigT1v40_97));
                }

                // Copies six words from the replacement range into the target starting at T7. The
                // end test comes after the T2 step but before the V0 step, so V0 stops on the last
                // written word. The extra add after the loop leaves V0 at target + 24.
                while (true)
                {
                    Interrupts.Poll(c, M);
                    //V1 = PSMemory.read_word((PSMemory)M, (int)T2, 0)
                    c.V1 = m.ReadU32((uint)((c.T2)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw((int)3, (uint)((c.T2)), c.V1);
                    }

                    //write_word((PSMemory)M, (int)V0, 0, V1)
                    m.WriteU32((uint)((c.V0)), c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw((int)3, (uint)((c.V0)), c.V1);
                    }

                    //T2 = T2 + 4
                    ulong xOrigT2v47_108;
                    xOrigT2v47_108 = (nuint)(uint)(int)c.T2;
                    c.T2 = (uint)((int)c.T2 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi((int)10, (int)10, 4, c.T2, (uint)(xOrigT2v47_108));
                    }

                    //if (T2 == T1)
                    if (c.T2 == c.T1)
                    {
                        break;
                    }

                    //V0 = V0 + 4
                    ulong xOrigV0v53_112;
                    xOrigV0v53_112 = (nuint)(uint)(int)c.V0;
                    c.V0 = (uint)((int)c.V0 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi((int)2, (int)2, 4, c.V0, (uint)(xOrigV0v53_112));
                    }
                }

                //V0 = V0 + 4
                ulong xOrigV0v56_116;
                xOrigV0v56_116 = (nuint)(uint)(int)c.V0;
                c.V0 = (uint)((int)c.V0 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)2, (int)2, 4, c.V0, (uint)(xOrigV0v56_116));
                }
            }

            //RA = 0x80106E90
            c.RA = 0x80106E90u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const((int)31, c.RA);
            }

            // FlushCache runs on both paths, after any copy and before the critical section ends.
            // Each RA constant is the return address the matching call site would set.
            FlushCache(c, M);

            //RA = 0x80106E98
            c.RA = 0x80106E98u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const((int)31, c.RA);
            }

            ExitCriticalSection_nfs4(c, M);

            //RA = LUI(0x8015)
            c.RA = 0x80150000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)31, c.RA);
            }

            //RA = PSMemory.read_word((PSMemory)M, (int)RA, -25400)
            c.RA = m.ReadU32((uint)((c.RA + unchecked((int)0xFFFF9CC8))));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)31, (uint)((c.RA + unchecked((int)0xFFFF9CC8))), c.RA);
            }

            return;
        }

        /// <summary>
        /// Hook entry for slot 2430. A non-null delegate replaces _patch_gte_handler_1_Orig
        /// completely and receives the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2430)]
        public static void _patch_gte_handler_1(CpuContext c, IMemory M)
        {
            var h = __HookSlots[2430];
            if (h != null)
            {
                h(c, M);
                return;
            }

            _patch_gte_handler_1_Orig(c, M);
        }

        /// <summary>
        /// Writes into the area at K0, which must cover at least 128 bytes. Final contents: AT at
        /// +4, V0 at +8, EPC at +12 (the second store there writes V1 after it was loaded from
        /// EPC), and RA at +124. When startIntrVSync_nfs4 is entered, V0 holds Cause and V1 holds
        /// EPC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _patch_gte_handler_1_Orig(CpuContext c, IMemory M)
        {
            var m = (PSMemory)M;
            //write_word((PSMemory)M, (int)K0, 4, AT)
            m.WriteU32((uint)((c.K0 + 4)), c.At);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)1, (uint)((c.K0 + 4)), c.At);
            }

            //write_word((PSMemory)M, (int)K0, 8, V0)
            m.WriteU32((uint)((c.K0 + 8)), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)2, (uint)((c.K0 + 8)), c.V0);
            }

            //write_word((PSMemory)M, (int)K0, 12, V1)
            m.WriteU32((uint)((c.K0 + 12)), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)3, (uint)((c.K0 + 12)), c.V1);
            }

            //write_word((PSMemory)M, (int)K0, 124, RA)
            m.WriteU32((uint)((c.K0 + 124)), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)31, (uint)((c.K0 + 124)), c.RA);
            }

            //V1 = EPC
            c.V1 = (uint)((c.EPC));
            // The tracker entry is invalidated rather than copied, because the value comes from a
            // coprocessor register the tracker does not model. The same applies to Cause below.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)3);
            }

            //write_word((PSMemory)M, (int)K0, 4, AT)
            m.WriteU32((uint)((c.K0 + 4)), c.At);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)1, (uint)((c.K0 + 4)), c.At);
            }

            //write_word((PSMemory)M, (int)K0, 8, V0)
            m.WriteU32((uint)((c.K0 + 8)), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)2, (uint)((c.K0 + 8)), c.V0);
            }

            //V0 = Cause
            c.V0 = (uint)((c.Cause));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)2);
            }

            //write_word((PSMemory)M, (int)K0, 12, V1)
            m.WriteU32((uint)((c.K0 + 12)), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)3, (uint)((c.K0 + 12)), c.V1);
            }

            //V1 = EPC
            c.V1 = (uint)((c.EPC));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)3);
            }

            //write_word((PSMemory)M, (int)K0, 124, RA)
            m.WriteU32((uint)((c.K0 + 124)), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw((int)31, (uint)((c.K0 + 124)), c.RA);
            }

            // startIntrVSync_nfs4 is entered with AT and RA unchanged, while V0 and V1 now hold
            // Cause and EPC. Nothing is read back from the K0 area on this path.
            startIntrVSync_nfs4(c, M);

            return;
        }
    }
}
