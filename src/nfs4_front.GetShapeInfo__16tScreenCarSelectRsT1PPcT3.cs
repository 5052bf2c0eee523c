/*
 * Recompiled methods of a car-selection screen object that run against an emulated MIPS register
 * state (CpuContext) and emulated RAM; each public entry lets a delegate registered in __HookSlots
 * replace it, and otherwise runs its _Orig body. GetShapeInfo fills a record in its own stack
 * frame, either through a function reached from the object's table or through GetStockCar. It then
 * copies record bytes 200, 0 and 199 into the object's halfwords at 286, 288 and 290, and formats
 * a string from the record's text at offset 8. UpdateVideoWall compares a caller's record against
 * those same three cached halfwords; when they differ, it starts an async shape load, rewrites the
 * cache and calls SetBrightness. AllocateAsyncBuffer stores a pointer from Platform_GetDCTBuffer
 * at object offset 48, and every step is mirrored into PgxpCpu only while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static Recompiled.nfs4_nfs4;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front {
        /// <summary>
        /// Hook slot 643: a non-null delegate in __HookSlots[643] runs instead of the recompiled
        /// body, which is then skipped; otherwise the _Orig version runs with the same context and
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(643)]
        public static void GetShapeInfo__16tScreenCarSelectRsT1PPcT3(CpuContext c, IMemory m) {
            var __hook = __HookSlots[643];
            if (__hook != null) { __hook(c, m); return; }
            GetShapeInfo__16tScreenCarSelectRsT1PPcT3_Orig(c, m);
        }
        /// <summary>
        /// Arguments follow the MIPS register convention. A0 is the object, and A1 and A2 point to
        /// halfwords that receive fixed values. A3 points to a word that receives a fixed address.
        /// The fifth argument, on the caller's stack, points to a word that receives the formatted
        /// buffer's address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__16tScreenCarSelectRsT1PPcT3_Orig(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;
            uint temp_at;
            uint temp_at_2;
            uint temp_a0_3;
            uint temp_s1;
            uint temp_v0_2;
            uint temp_sp;

            // Reserves a 240-byte frame; the record lives at SP+16, so its byte offsets 8, 199 and
            // 200 are SP+24, SP+215 and SP+216. S1, RA and S0 are saved next and must be restored
            // before SP is popped.
            c.SP = c.SP - 240u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFF10)), c.SP, c.SP + 240u);
            }
            ram.WriteU32(c.SP + 228u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 228u, c.S1);
            }
            // S1 keeps the object pointer, because A0 is reused as an argument for each call below
            // and S1 is preserved across calls.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            c.V0 = 0x8Eu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU32(c.SP + 232u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 232u, c.RA);
            }
            ram.WriteU32(c.SP + 224u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 224u, c.S0);
            }
            // The A1 and A2 outputs are written before any call, so they are set on every path.
            ram.WriteU16(c.A1 + 0u, (ushort)((uint)(ushort)(c.V0 >> 0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 0u, c.V0);
            }
            c.V0 = 0xBu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU16(c.A2 + 0u, (ushort)((uint)(ushort)(c.V0 >> 0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A2 + 0u, c.V0);
            }
                temp_at = 0x80010000u;

            c.V0 = temp_at;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, temp_at);
            }
                temp_at_2 = c.V0;

            // 0x80010000 + 0x1A7C gives the fixed address 0x80011A7C, which is stored through A3.
            temp_v0_2 = temp_at_2 + 0x1A7Cu;
            c.V0 = temp_v0_2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2,0x1A7C, temp_v0_2, temp_at_2);
            }
            ram.WriteU32(c.A3 + 0u, (uint)(c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A3 + 0u, c.V0);
            }
            // Follows the pointer at object offset 96. The halfword at +104 of what it points to
            // is sign-extended and added to the object pointer to form A0. The word at +108 is the
            // function address, and A1 is set to the local record at SP+16.
            c.V0 = ram.ReadU32(c.S1 + 96u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
            }
                temp_sp = c.SP;

            c.A1 = temp_sp + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 29,0x10, c.A1, temp_sp);
            }
            c.A0 = (uint)(short)ram.ReadU16(c.V0 + 104u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V0 + 104u, c.A0);
            }
            c.V0 = (uint)ram.ReadU32(c.V0 + 108u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
            }
                temp_s1 = c.S1;
                temp_a0_3 = c.A0;

            c.A0 = temp_s1 + temp_a0_3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 17, 4, c.A0, temp_s1, temp_a0_3);
            }
            c.RA = 0x8003BE04u;
            // Dispatcher.Call jumps to whatever address V0 holds at runtime; RA is set first to
            // the return address the emulated code expects.
            Dispatcher.Call(c, m, c.V0);
                temp_v0_2 = c.V0;

            // XOR with 1 gives zero only when the call returned exactly 1; then the record is used
            // as the call left it, otherwise GetStockCar refills it.
            c.V0 = temp_v0_2 ^ 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2,1, c.V0, temp_v0_2);
            }
            if (c.V0 == 0u)
            {
                c.A0 = 0x80110000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            else
            {
                // Builds A0 = 0x8011552C, A1 = 0 and A2 = the local record at SP+16 as
                // GetStockCar's arguments.
                c.A0 = 0x80110000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                temp_a0_3 = c.A0;

                c.A0 = temp_a0_3 + 0x552Cu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4,0x552C, c.A0, temp_a0_3);
                }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                    temp_sp = c.SP;

                c.A2 = temp_sp + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29,0x10, c.A2, temp_sp);
                }
                c.RA = 0x8003BE20u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                GetStockCar__11tCarManagersR8tCarInfo(c, m);
            }
            // S0 = 0x800530B8 is both the sprintf destination and the address later handed back
            // through the fifth argument; S0 is callee-saved, so it still holds this after
            // sprintf.
            c.S0 = 0x80050000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
                temp_at_2 = c.S0;

            c.S0 = temp_at_2 + 0x30B8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16,0x30B8, c.S0, temp_at_2);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // Record byte 200 is zero-extended into the object's halfword at 286, the field
            // UpdateVideoWall tests first.
            c.V0 = ram.ReadU8(c.SP + 216u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.A1 = 0x80010000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            ram.WriteU16(c.S1 + 286u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 286u, c.V0);
            }
            c.V0 = ram.ReadU8(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
                temp_at_2 = c.A1;

            c.A1 = temp_at_2 + 0x1A84u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5,0x1A84, c.A1, temp_at_2);
            }
                temp_v0_2 = c.V0;

            // Shifting left 24 and then arithmetic right 24 sign-extends record byte 0. For
            // example, 0xFF becomes 0xFFFFFFFF, so 0xFFFF (-1) is stored at 288, while 0x05 stays
            // 5.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_2);
            }
                temp_v0_2 = c.V0;

                c.V0 = (uint)((int)c.V0 >> (int)24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0_2);
                }
                ram.WriteU16(c.S1 + 288u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S1 + 288u, c.V0);
                }
            // Record byte 199 (SP+215) is zero-extended into the halfword at 290.
            c.V0 = ram.ReadU8(c.SP + 215u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
                temp_sp = c.SP;

            // sprintf receives A0 = the fixed buffer, A1 = the fixed format address 0x80011A84,
            // and A2 = the record's text at offset 8 (SP+24).
            c.A2 = temp_sp + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29,0x18, c.A2, temp_sp);
            }
            ram.WriteU16(c.S1 + 290u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 290u, c.V0);
            }
            c.RA = 0x8003BE5Cu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            sprintf(c, m);
            // SP+256 is 240 + 16, the fifth-argument slot in the caller's frame; the buffer
            // address in S0 is written through the pointer found there.
            c.V0 = (uint)ram.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 256u, c.V0);
            }
            ram.WriteU32(c.V0 + 0u, (uint)(c.S0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.V0 + 0u, c.S0);
            }
            // Restores RA, S1 and S0 from the slots saved on entry, then releases the 240-byte
            // frame.
            c.RA = (uint)ram.ReadU32(c.SP + 232u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 232u, c.RA);
            }
            c.S1 = (uint)ram.ReadU32(c.SP + 228u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 228u, c.S1);
            }
            c.S0 = (uint)ram.ReadU32(c.SP + 224u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 224u, c.S0);
            }
                temp_sp = c.SP;

            temp_at_2 = temp_sp + 240u;
            c.SP = temp_at_2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29,0xF0, temp_at_2, temp_sp);
            }
            return;
        }

        /// <summary>
        /// Hook slot 644: a registered delegate replaces the body entirely; otherwise the _Orig
        /// version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(644)]
        public static void UpdateVideoWall__16tScreenCarSelectR8tCarInfo(CpuContext c, IMemory m) {
            var __hook = __HookSlots[644];
            if (__hook != null) { __hook(c, m); return; }
            UpdateVideoWall__16tScreenCarSelectR8tCarInfo_Orig(c, m);
        }
        /// <summary>
        /// A0 is the object and A1 the record; both are moved into the callee-saved S1 and S0 so
        /// they remain valid after the calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateVideoWall__16tScreenCarSelectR8tCarInfo_Orig(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;
            uint temp_a1;
            uint temp_v0;
            uint temp_s1;
            uint temp_sp;
            uint temp_at_4;
            // refresh starts true and is cleared only on the paths where each compared cached
            // field matches.
            bool refresh = true;

            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE0)), c.SP, c.SP + 32u);
            }
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 5, c.S0);
            }
            ram.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            // First test compares record byte 200 (zero-extended, 0..255) with the sign-extended
            // halfword at 286. A value that this code wrote there from byte 200 compares equal
            // again.
            c.V1 = ram.ReadU8(c.S0 + 200u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 286u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 286u, c.V0);
            }
            if (c.V1 == c.V0)
            {
                // Second test compares signed record byte 0 with the halfword at 288; any
                // difference forces a refresh.
                c.V1 = (uint)(sbyte)ram.ReadU8(c.S0 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = (uint)(short)ram.ReadU16(c.S1 + 288u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 288u, c.V0);
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 7u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 7u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The third test runs only when record byte 2 equals 7; then byte 199 is
                    // compared with the halfword at 290. For example, if 286 and 288 match and
                    // byte 2 is 3, nothing is done even if byte 199 changed.
                    c.V1 = ram.ReadU8(c.S0 + 2u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    if (c.V1 != c.V0)
                    {
                        refresh = false;
                    }
                    else
                    {
                        c.V1 = (uint)(short)ram.ReadU16(c.S1 + 290u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S1 + 290u, c.V1);
                        }
                        c.V0 = ram.ReadU8(c.S0 + 199u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V1 == c.V0)
                        {
                            refresh = false;
                        }
                    }
                }
            }
            if (refresh)
            {
                c.V0 = (uint)(sbyte)ram.ReadU8(c.S0 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // A negative record byte 0 (0x80..0xFF) skips the shape load. The cache updates
                // below still run, so the same record won't trigger again on the next call.
                if ((int)c.V0 >= 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    temp_a1 = c.S0;

                    // AsyncLoadSwapShapeFile receives the object and the record's text at offset
                    // 8, the same text GetShapeInfo formats.
                    c.A1 = temp_a1 + 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 16,0x8, c.A1, temp_a1);
                    }
                    c.RA = 0x8003BEFCu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    AsyncLoadSwapShapeFile__7tScreenPc(c, m);
                }
                // Rewrites the three cached halfwords from the record in the same forms
                // GetShapeInfo uses: byte 200 unsigned, byte 0 sign-extended and byte 199
                // unsigned. A later call with an unchanged record therefore compares equal.
                c.V0 = ram.ReadU8(c.S0 + 200u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                ram.WriteU16(c.S1 + 286u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S1 + 286u, c.V0);
                }
                c.V0 = ram.ReadU8(c.S0 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                    temp_v0 = c.V0;

                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0);
                }
                    temp_v0 = c.V0;

                    c.V0 = (uint)((int)c.V0 >> (int)24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0);
                    }
                    ram.WriteU16(c.S1 + 288u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 288u, c.V0);
                    }
                c.V0 = ram.ReadU8(c.S0 + 199u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 5, c.A2);
                }
                // Clears the word at object offset 900 along with the cache update.
                ram.WriteU32(c.S1 + 900u, (uint)(0u >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 900u, 0u);
                }
                ram.WriteU16(c.S1 + 290u, (ushort)((uint)(ushort)(c.V0 >> 0)));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S1 + 290u, c.V0);
                }
                c.RA = 0x8003BF30u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // SetBrightness is called with the object in A0 and A1 = A2 = 0.
                SetBrightness__16tScreenCarSelectss(c, m);
                    temp_s1 = c.S1;

                // func_80037050 then receives the address of the object's member at offset 772.
                c.A0 = temp_s1 + 772u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 17,0x304, c.A0, temp_s1);
                }
                c.RA = 0x8003BF38u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80037050(c, m);
            }
            // Restores RA, S1 and S0 and pops the 32-byte frame on both the refresh and no-refresh
            // paths.
            c.RA = (uint)ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = (uint)ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = (uint)ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
                temp_sp = c.SP;

            temp_at_4 = temp_sp + 32u;
            c.SP = temp_at_4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29,0x20, temp_at_4, temp_sp);
            }
            return;
        }

        /// <summary>
        /// Hook slot 645: a registered delegate replaces the body entirely; otherwise the _Orig
        /// version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(645)]
        public static void AllocateAsyncBuffer__16tScreenCarSelect(CpuContext c, IMemory m) {
            var __hook = __HookSlots[645];
            if (__hook != null) { __hook(c, m); return; }
            AllocateAsyncBuffer__16tScreenCarSelect_Orig(c, m);
        }
        /// <summary>
        /// A0 is the object, kept in the callee-saved S0 so it can be written to after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AllocateAsyncBuffer__16tScreenCarSelect_Orig(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;
            uint temp_at_4;
            uint temp_v0_12;
            uint temp_a1;

            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE8)), c.SP, c.SP + 24u);
            }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // Passes A0 = 0x9C40 (40000) and A1 = the fixed address 0x80011A88 to
            // Platform_GetDCTBuffer.
            c.A1 = 0x80010000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, 0x80010000u);
            }
                c.A0 = 0x9C40u | 0u;

            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(4, 0,0x9C40, c.A0, 0u);
            }
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
                temp_a1 = c.A1;

            c.A1 = temp_a1 + 0x1A88u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5,0x1A88, c.A1, temp_a1);
            }
            c.RA = 0x8003BF6Cu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Platform_GetDCTBuffer__FiPc(c, m);
            // The returned V0 is stored at object offset 48 without any test, so whatever the call
            // returns ends up in that field.
            ram.WriteU32(c.S0 + 48u, (uint)(c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 48u, c.V0);
            }
            // Restores RA and S0 and pops the 24-byte frame.
            c.RA = (uint)ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = (uint)ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
                temp_v0_12 = c.SP;

            temp_at_4 = temp_v0_12 + 24u;
            c.SP = temp_at_4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29,0x18, temp_at_4, temp_v0_12);
            }
            return;
        }

        /// <summary>
        /// Hook slot 646: a registered delegate replaces the body entirely; otherwise
        /// FreeAsyncBuffer's _Orig version runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(646)]
        public static void FreeAsyncBuffer__16tScreenCarSelect(CpuContext c, IMemory m) {
            var __hook = __HookSlots[646];
            if (__hook != null) { __hook(c, m); return; }
            FreeAsyncBuffer__16tScreenCarSelect_Orig(c, m);
        }
    }
}
