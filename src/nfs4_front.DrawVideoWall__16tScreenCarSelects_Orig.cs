/*
 * Draws one frame of a car-select screen's video wall by stepping through a MIPS-style routine on
 * a shared CpuContext and PSMemory. Registers and stack slots in memory carry the arguments, and
 * each call's result comes back through the same context. The routine first makes an indirect call
 * through a table at S0+96 and keeps its result. It then draws the background and overlay and may
 * refresh or switch off the wall's images. Last, it runs the wall object at S0+772 through its
 * transition, the two func_ calls and its draw. When Pgxp.CpuTracking is on, each register or
 * memory step is mirrored to PgxpCpu by register number (29 is SP, 16 is S0, 31 is RA), so the
 * tracking calls must follow the order of the real operations.
 */
namespace Recompiled {
    public static partial class nfs4_front {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawVideoWall__16tScreenCarSelects_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // Opens a 248-byte frame. S0, S1 and RA are saved at SP+232, +236 and +240, and the
            // same offsets are read back at the end, so the frame size and these offsets must
            // change together.
            uint oldSp = c.SP;
            c.SP = c.SP - 248u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-248), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 232u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 232u, c.S0);
            }
            // S0 holds the screen object pointer that came in A0 for the rest of the method, and
            // it is restored from the stack before returning.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 240u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 240u, c.RA);
            }
            mem.WriteU32(c.SP + 236u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 236u, c.S1);
            }
            // Sets up an indirect call through the table whose address is at S0+96. The signed
            // 16-bit value at +104 is added to the object address to form A0, and the word at +108
            // is the call target. For example, a halfword of 0xFFF8 makes A0 equal S0-8.
            c.V0 = mem.ReadU32(c.S0 + 96u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
            }
            uint spBase = c.SP;
            // A1 points the callee at a buffer in this frame starting at SP+24. Byte SP+31 of that
            // buffer is read back after UpdateTransition.
            c.A1 = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)24, c.A1, spBase);
            }
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 104u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 104u, c.A0);
            }
            c.V0 = mem.ReadU32(c.V0 + 108u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
            }
            uint objBase = c.S0;
            uint offset = c.A0;
            c.A0 = objBase + offset;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 4, c.A0, objBase, offset);
            }
            c.RA = 2147730516u;
            // The target is only known at run time, so the call goes through Dispatcher rather
            // than a direct method call. Its V0 result is moved into S1, which keeps it across the
            // calls below.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = 28u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
            c.V1 = 150u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            }
            // SP+16 is the stack slot for a fifth argument under the MIPS calling convention. This
            // stores 150 there for DrawBackgroundImage, alongside A0 = screen, A1 = 0, A2 = 28 and
            // A3 = the word at S0+0.
            mem.WriteU32(c.SP + 16u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            }
            c.A3 = mem.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S0, c.A3);
            }
            c.S1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
            }
            c.RA = 2147730548u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);
            // DrawOverlay gets the screen in A0 and the pointer stored at S0+268 in A1.
            c.A1 = mem.ReadU32(c.S0 + 268u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 268u, c.A1);
            }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147730560u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            DrawOverlay__16tScreenCarSelectP8tOverlay(c, m);
            c.V0 = mem.ReadU16(c.S0 + 58u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 58u, c.V0);
            }
            uint flags = c.V0;
            // Only bit 0 of the halfword at S0+58 is tested. The other bits have no effect here.
            c.V0 = c.V0 & 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.V0, flags);
            }
            uint imagesBase;
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.S0 + 900u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 900u, c.V0);
                }
                // The word at S0+900 acts as a once-only latch. UpdateImages runs only while it is
                // zero, and storing 1 afterwards skips it on later frames until other code clears
                // it.
                if (c.V0 == 0u) {
                    imagesBase = c.S0;
                    c.A0 = c.S0 + 772u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)772, c.A0, imagesBase);
                    }
                    c.RA = 2147730604u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    UpdateImages__10tVideoWall(c, m);
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S0 + 900u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 900u, c.V0);
                    }
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 92u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 92u, c.V0);
            }
            uint turnOffBase;
            // Both conditions must hold: the signed halfword at S0+92 is greater than zero (0x8000
            // and above read as negative) and the word at S0+84 is non-zero. Only then is the wall
            // turned off and SetBrightness called on the screen with A1 = A2 = 0.
            if ((int)c.V0 > 0) {
                c.V0 = mem.ReadU32(c.S0 + 84u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 84u, c.V0);
                }
                if (c.V0 != 0u) {
                    turnOffBase = c.S0;
                    c.A0 = c.S0 + 772u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)772, c.A0, turnOffBase);
                    }
                    c.RA = 2147730652u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    TurnOffInstant__10tVideoWall(c, m);
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.A1 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    }
                    c.A2 = c.A1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 5, c.A2);
                    }
                    c.RA = 2147730668u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    SetBrightness__16tScreenCarSelectss(c, m);
                }
            }
            uint screenBase = c.S0;
            // From here on, S0 points at the wall object at S0+772 instead of the screen. Offsets
            // read from S0 after this line are relative to the wall.
            c.S0 = c.S0 + 772u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)772, c.S0, screenBase);
            }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147730680u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            UpdateTransition__10tVideoWall(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            uint savedResult = c.S1;
            // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the low half of
            // the saved indirect-call result. For example, S1 = 0x0001FFFF gives A1 = 0xFFFFFFFF
            // (-1), and S1 = 0x00000005 gives 5.
            c.A1 = c.S1 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 17, 16, c.A1, savedResult);
            }
            uint shifted = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, shifted);
            }
            c.RA = 2147730696u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80036BD4(c, m);
            // Reads one byte from offset 7 of the SP+24 buffer. A byte load has no tracked PGXP
            // value, so A1 is invalidated instead of recorded.
            c.A1 = mem.ReadU8(c.SP + 31u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
            }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147730708u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80036BCC(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147730716u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            Draw__10tVideoWall(c, m);
            // Reloads the saved registers and then pops the 248 bytes. The caller gets back its
            // own S0, S1 and RA, not the wall pointer held in S0.
            c.RA = mem.ReadU32(c.SP + 240u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 240u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 236u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 236u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 232u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 232u, c.S0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 248u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)248, c.SP, frameSp);
            }
        }
        /// <summary>
        /// Runs the delegate in __HookSlots[651] when one is installed, and otherwise
        /// GetCar__16tScreenCarSelectR8tCarInfo_Orig. The hook is passed the same context and
        /// memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(651)]
        public static void GetCar__16tScreenCarSelectR8tCarInfo(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[651];
            if (hook != null) {
                // An installed hook replaces the default body completely, because the method
                // returns before the _Orig call.
                hook.Invoke(c, m);
                return;
            }
            GetCar__16tScreenCarSelectR8tCarInfo_Orig(c, m);
        }
    }
}
