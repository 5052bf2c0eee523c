/*
 * Computes two fixed-point dot products from a structure in emulated memory whose address is in
 * register A0, stores them in that structure, then clears several of its words. A public entry
 * point checks a hook slot and either runs the registered override or falls through to the _Orig
 * body. The body reads the three words at offsets 172–180 and dots them once with 452–460 and once
 * with 476–484, scaling each operand by 1/256 with truncation toward zero. When Pgxp.CpuTracking
 * is set, every emulated register operation is also reported to PgxpCpu, so the tracker follows
 * the same value flow. All inputs and outputs pass through CpuContext registers and memory, and A0
 * must hold the structure address before the call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatcher for slot 1118. NoInlining keeps it a distinct call target, so a hook
        /// installed at run time takes effect on the next call. When the slot holds a hook, the
        /// hook fully replaces the body; it is handed the same context and memory and must produce
        /// any register and memory effects itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1118)]
        public static void Physics_FixEngineRpm__FP8Car_tObj(CpuContext c, IMemory m) {
            // A null slot means no override is registered, and execution falls through to the
            // _Orig body.
            Action<CpuContext, IMemory> hook = __HookSlots[1118];
            if (hook != null) {
                hook.Invoke(c, m);
            } else {
                Physics_FixEngineRpm__FP8Car_tObj_Orig(c, m);
            }
        }
        /// <summary>
        /// Computes dot(v172, v452) into offset 1048 and dot(v172, v476) into offset 1056, where
        /// each vN is the three words at N, N+4 and N+8. Every operand is divided by 256 toward
        /// zero before multiplying. Only the low 32 bits of each product are kept, and the sums
        /// wrap modulo 2^32. On return A0 is unchanged, V0 holds 2, V1 holds the word read from
        /// offset 396 before any clearing, and A1–A3, LO and HI are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_FixEngineRpm__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0 + 172);
            // The numbers passed to PgxpCpu are MIPS register indices: 0 is the zero register, 2
            // is V0, 3 is V1, 5 is A1, 6 is A2 and 7 is A3.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 172, c.V1);
            }
            // Adding 255 to a negative value before an arithmetic shift right by 8 makes the
            // division truncate toward zero. For example, -300 becomes (-300+255)>>8 = -45>>8 =
            // -1, whereas -300>>8 alone gives -2. Positive values skip the bias, so 300>>8 = 1.
            uint PGXP_tmp_36;
            if (((int)c.V1) < 0) {
                // The pre-add value is saved because the tracker needs the source operand, and V1
                // is both source and destination.
                PGXP_tmp_36 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 255, c.V1, PGXP_tmp_36);
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 452);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 452, c.V0);
            }
            uint PGXP_tmp_37;
            uint PGXP_tmp_38;
            uint PGXP_tmp_39;
            // Both branches shift V1 the same way. The branch exists only so the 255 bias is
            // applied to V0 when V0 is negative, which is the same toward-zero rounding used for
            // V1.
            if ((int)c.V0 >= 0) {
                PGXP_tmp_37 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 3, 8, c.A1, PGXP_tmp_37);
                }
            } else {
                PGXP_tmp_38 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 3, 8, c.A1, PGXP_tmp_38);
                }
                PGXP_tmp_39 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, PGXP_tmp_39);
                }
            }
            // The shift runs after both branches, so V0 is scaled whether or not it received the
            // bias.
            uint PGXP_tmp_40 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, PGXP_tmp_40);
            }
            uint PGXP_tmp_41 = c.A1;
            uint PGXP_tmp_42 = c.V0;
            // This is a signed 32×32→64 multiply. For example, 512 and 768 scale to 2 and 3,
            // giving LO = 6 and HI = 0.
            long result1 = (long)(int)PGXP_tmp_41 * (int)PGXP_tmp_42;
            // HI gets the upper 32 bits, but this method never reads HI again; only LO feeds the
            // sums.
            c.LO = (uint)result1;
            c.HI = (uint)(result1 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(5, 2, c.HI, c.LO, PGXP_tmp_41, PGXP_tmp_42, true);
            }
            // The next component of v172 is loaded before LO is copied out. LO keeps the first
            // product until the next multiply overwrites it.
            c.V1 = mem.ReadU32(c.A0 + 176);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 176, c.V1);
            }
            // A1 holds the first term of the first dot product.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5, c.A1, c.LO);
            }
            uint PGXP_tmp_43;
            if (((int)c.V1) < 0) {
                PGXP_tmp_43 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 255, c.V1, PGXP_tmp_43);
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 456);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 456, c.V0);
            }
            uint PGXP_tmp_44;
            uint PGXP_tmp_45;
            uint PGXP_tmp_46;
            if ((int)c.V0 >= 0) {
                PGXP_tmp_44 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, PGXP_tmp_44);
                }
            } else {
                PGXP_tmp_45 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, PGXP_tmp_45);
                }
                PGXP_tmp_46 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, PGXP_tmp_46);
                }
            }
            uint PGXP_tmp_47 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, PGXP_tmp_47);
            }
            uint PGXP_tmp_48 = c.V1;
            uint PGXP_tmp_49 = c.V0;
            long result2 = (long)(int)PGXP_tmp_48 * (int)PGXP_tmp_49;
            c.LO = (uint)result2;
            c.HI = (uint)(result2 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, PGXP_tmp_48, PGXP_tmp_49, true);
            }
            c.V1 = mem.ReadU32(c.A0 + 180);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 180, c.V1);
            }
            // A3 holds the second term, which is added to A1 below.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            uint PGXP_tmp_50;
            uint PGXP_tmp_51;
            uint PGXP_tmp_52;
            uint PGXP_tmp_53;
            uint PGXP_tmp_54;
            // Both paths form the partial sum A1 = term1 + term2. The else path also biases the
            // third component of v172, which was loaded at 131, because it is negative.
            if ((int)c.V1 >= 0) {
                PGXP_tmp_50 = c.A1;
                PGXP_tmp_51 = c.A3;
                c.A1 = PGXP_tmp_50 + PGXP_tmp_51;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(5, 5, 7, c.A1, PGXP_tmp_50, PGXP_tmp_51);
                }
            } else {
                PGXP_tmp_52 = c.A1;
                PGXP_tmp_53 = c.A3;
                c.A1 = PGXP_tmp_52 + PGXP_tmp_53;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(5, 5, 7, c.A1, PGXP_tmp_52, PGXP_tmp_53);
                }
                PGXP_tmp_54 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 255, c.V1, PGXP_tmp_54);
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 460);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 460, c.V0);
            }
            uint PGXP_tmp_55;
            uint PGXP_tmp_56;
            uint PGXP_tmp_57;
            if ((int)c.V0 >= 0) {
                PGXP_tmp_55 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, PGXP_tmp_55);
                }
            } else {
                PGXP_tmp_56 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, PGXP_tmp_56);
                }
                PGXP_tmp_57 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, PGXP_tmp_57);
                }
            }
            uint PGXP_tmp_58 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, PGXP_tmp_58);
            }
            uint PGXP_tmp_59 = c.V1;
            uint PGXP_tmp_60 = c.V0;
            // Third term of the first dot product; the product of the scaled components at 180 and
            // 460.
            long result3 = (long)(int)PGXP_tmp_59 * (int)PGXP_tmp_60;
            c.LO = (uint)result3;
            c.HI = (uint)(result3 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, PGXP_tmp_59, PGXP_tmp_60, true);
            }
            // The x component is reloaded from offset 172 to start the second dot product, because
            // V1 was overwritten by the scaling steps.
            c.V1 = mem.ReadU32(c.A0 + 172);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 172, c.V1);
            }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            uint PGXP_tmp_61 = c.A1;
            uint PGXP_tmp_62 = c.A3;
            // Completes dot(v172, v452) as a wrapping 32-bit sum of the three truncated products.
            c.V0 = PGXP_tmp_61 + PGXP_tmp_62;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 5, 7, c.V0, PGXP_tmp_61, PGXP_tmp_62);
            }
            uint PGXP_tmp_63;
            // The store to offset 1048 happens on both paths. The branch only decides whether the
            // reloaded value from 172 needs the negative bias before it is scaled.
            if ((int)c.V1 >= 0) {
                mem.WriteU32(c.A0 + 1048, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 1048, c.V0);
                }
            } else {
                mem.WriteU32(c.A0 + 1048, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 1048, c.V0);
                }
                PGXP_tmp_63 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 255, c.V1, PGXP_tmp_63);
                }
            }
            // The second dot product uses the vector at 476–484 with the same per-operand scaling
            // as the first.
            c.V0 = mem.ReadU32(c.A0 + 476);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 476, c.V0);
            }
            uint PGXP_tmp_64;
            uint PGXP_tmp_65;
            uint PGXP_tmp_66;
            if ((int)c.V0 >= 0) {
                PGXP_tmp_64 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 3, 8, c.A1, PGXP_tmp_64);
                }
            } else {
                PGXP_tmp_65 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 3, 8, c.A1, PGXP_tmp_65);
                }
                PGXP_tmp_66 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, PGXP_tmp_66);
                }
            }
            uint PGXP_tmp_67 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, PGXP_tmp_67);
            }
            uint PGXP_tmp_68 = c.A1;
            uint PGXP_tmp_69 = c.V0;
            long result4 = (long)(int)PGXP_tmp_68 * (int)PGXP_tmp_69;
            c.LO = (uint)result4;
            c.HI = (uint)(result4 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(5, 2, c.HI, c.LO, PGXP_tmp_68, PGXP_tmp_69, true);
            }
            c.V1 = mem.ReadU32(c.A0 + 176);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 176, c.V1);
            }
            // A2 holds the first term of the second dot product. A1 is free for reuse because the
            // first result is already stored.
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(6, c.A2, c.LO);
            }
            uint PGXP_tmp_70;
            if (((int)c.V1) < 0) {
                PGXP_tmp_70 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 255, c.V1, PGXP_tmp_70);
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 480);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 480, c.V0);
            }
            uint PGXP_tmp_71;
            uint PGXP_tmp_72;
            uint PGXP_tmp_73;
            if ((int)c.V0 >= 0) {
                PGXP_tmp_71 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, PGXP_tmp_71);
                }
            } else {
                PGXP_tmp_72 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 8, c.V1, PGXP_tmp_72);
                }
                PGXP_tmp_73 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, PGXP_tmp_73);
                }
            }
            uint PGXP_tmp_74 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, PGXP_tmp_74);
            }
            uint PGXP_tmp_75 = c.V1;
            uint PGXP_tmp_76 = c.V0;
            long result5 = (long)(int)PGXP_tmp_75 * (int)PGXP_tmp_76;
            c.LO = (uint)result5;
            c.HI = (uint)(result5 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, PGXP_tmp_75, PGXP_tmp_76, true);
            }
            // The third component at offset 180 is loaded into A1 rather than V1, because V1
            // receives the partial sum below.
            c.A1 = mem.ReadU32(c.A0 + 180);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.A0 + 180, c.A1);
            }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            uint PGXP_tmp_77;
            uint PGXP_tmp_78;
            uint PGXP_tmp_79;
            uint PGXP_tmp_80;
            uint PGXP_tmp_81;
            // Both paths form V1 = A2 + A3. The else path also biases A1 for toward-zero division,
            // because the component read from 180 is negative.
            if ((int)c.A1 >= 0) {
                PGXP_tmp_77 = c.A2;
                PGXP_tmp_78 = c.A3;
                c.V1 = PGXP_tmp_77 + PGXP_tmp_78;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 6, 7, c.V1, PGXP_tmp_77, PGXP_tmp_78);
                }
            } else {
                PGXP_tmp_79 = c.A2;
                PGXP_tmp_80 = c.A3;
                c.V1 = PGXP_tmp_79 + PGXP_tmp_80;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 6, 7, c.V1, PGXP_tmp_79, PGXP_tmp_80);
                }
                PGXP_tmp_81 = c.A1;
                c.A1 = c.A1 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, 255, c.A1, PGXP_tmp_81);
                }
            }
            // Third operand of the second dot product, read from offset 484.
            c.V0 = mem.ReadU32(c.A0 + 484);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 484, c.V0);
            }
            uint PGXP_tmp_82;
            uint PGXP_tmp_83;
            uint PGXP_tmp_84;
            if ((int)c.V0 >= 0) {
                PGXP_tmp_82 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 5, 8, c.A1, PGXP_tmp_82);
                }
            } else {
                PGXP_tmp_83 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 5, 8, c.A1, PGXP_tmp_83);
                }
                PGXP_tmp_84 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, PGXP_tmp_84);
                }
            }
            uint PGXP_tmp_85 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, PGXP_tmp_85);
            }
            uint PGXP_tmp_86 = c.A1;
            uint PGXP_tmp_87 = c.V0;
            long result6 = (long)(int)PGXP_tmp_86 * (int)PGXP_tmp_87;
            c.LO = (uint)result6;
            c.HI = (uint)(result6 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(5, 2, c.HI, c.LO, PGXP_tmp_86, PGXP_tmp_87, true);
            }
            // A3 receives the third term, and the total is accumulated into V1.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            uint PGXP_tmp_88 = c.V1;
            uint PGXP_tmp_89 = c.A3;
            c.V1 = PGXP_tmp_88 + PGXP_tmp_89;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 7, c.V1, PGXP_tmp_88, PGXP_tmp_89);
            }
            // The second dot product is stored at offset 1056, completing both results before the
            // clearing steps.
            mem.WriteU32(c.A0 + 1056, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A0 + 1056, c.V1);
            }
            // The word at 396 is read before any clearing so the comparison with 2 below uses its
            // value on entry.
            c.V1 = mem.ReadU32(c.A0 + 396);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 396, c.V1);
            }
            // V0 = 2 is the comparison constant and is still in V0 when the method returns.
            c.V0 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Offsets 1132, 1144 and 1156 are cleared on every call, regardless of the value at
            // 396.
            mem.WriteU32(c.A0 + 1132, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 1132, 0);
            }
            mem.WriteU32(c.A0 + 1144, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 1144, 0);
            }
            mem.WriteU32(c.A0 + 1156, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A0 + 1156, 0);
            }
            // Offset 1160 is cleared on both paths. Offset 396 is zeroed only when it held exactly
            // 2; any other value is left unchanged.
            if (c.V1 != c.V0) {
                mem.WriteU32(c.A0 + 1160, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.A0 + 1160, 0);
                }
            } else {
                mem.WriteU32(c.A0 + 1160, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.A0 + 1160, 0);
                }
                mem.WriteU32(c.A0 + 396, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.A0 + 396, 0);
                }
            }
            return;
        }
        /// <summary>
        /// Dispatcher for slot 1119, which follows the same pattern as slot 1118. A registered hook
        /// replaces Physics_ResetCar__FP8Car_tObj_Orig entirely; otherwise the _Orig body runs with
        /// the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1119)]
        public static void Physics_ResetCar__FP8Car_tObj(CpuContext c, IMemory m) {
            // A null slot means no override is registered.
            Action<CpuContext, IMemory> hook = __HookSlots[1119];
            if (hook != null) {
                hook.Invoke(c, m);
            } else {
                Physics_ResetCar__FP8Car_tObj_Orig(c, m);
            }
        }
    }
}
