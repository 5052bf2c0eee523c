/*
 * Draw and transition routines for a menu item, run on an emulated MIPS CPU whose registers live
 * in the shared CpuContext and whose memory is the PSMemory behind IMemory. The object pointer
 * arrives in A0 and other arguments in A1 and A2, following the MIPS calling convention. Each body
 * saves the registers it uses on the emulated stack and restores them at the end. When PGXP CPU
 * tracking is on, each register or memory move is also reported to PgxpCpu. The public hook-slot
 * methods run a registered delegate in place of the body, or fall through to the _Orig method.
 */
namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Draws the item's label and its left/right choice text, unless the signed halfword at object
    /// offset 32 equals 128. The position comes from the results of two helper calls plus the A1
    /// and A2 arguments. A fade value from CalcTextFadeSelToHi is passed both to MyLeftRightDraw
    /// and to the text renderer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__31tMenuItemDisplayLeftRightChoiceiib_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The method requires the concrete PSMemory type; passing any other IMemory makes this
        // cast throw InvalidCastException.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        
        {
            // Opens a 48-byte frame: SP+16 and SP+20 hold the fifth and sixth outgoing arguments,
            // SP+24 to SP+36 hold saved S0 to S3, and SP+40 holds RA.
            uint t = c.SP;
            // ADDIU sp, sp, -48
            c.SP = unchecked(c.SP + (uint)(int)(short)(ushort)0xFFD0);
            // The numbers passed to PgxpCpu are MIPS register numbers, with 29 being SP and 19
            // being S3.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, (uint)c.SP, (uint)t);
            }
            mem.WriteU32(c.SP + 36u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            }
        }
        {
            uint t = c.A0;
            // S3 keeps the object pointer for the whole method, because every call below
            // overwrites A0.
            c.S3 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, (uint)c.S3);
            }
        }
        mem.WriteU32(c.SP + 24u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        {
            uint t = c.A1;
            // S0 keeps the second argument until it is added to the first helper's result.
            c.S0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, (uint)c.S0);
            }
        }
        mem.WriteU32(c.SP + 32u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        }
        mem.WriteU32(c.SP + 40u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        }
        mem.WriteU32(c.SP + 28u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        {
            // The halfword is sign-extended, so a stored 0xFF80 becomes 0xFFFFFF80 and does not
            // match 128. Only a stored value of exactly 128 skips the drawing.
            uint t = (uint)(short)mem.ReadU16(c.S3 + 32u);
            c.V1 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S3 + 32u, (uint)c.V1);
            }
        }
        // ORI v0, zero, 128
        c.V0 = unchecked(0u | (uint)(ushort)0x80);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, (uint)c.V0);
        }
        // When the field equals 128, nothing is drawn or called. Control goes straight to the
        // register restore, so the method returns with the same callee-saved registers.
        if (c.V1 == c.V0)
        {
            {
                // S2 gets the third argument on both paths. On the skip path it is overwritten
                // again by the restore before anything uses it.
                uint t = c.A2;
                c.S2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 6, (uint)c.S2);
                }
            }
        }
        else
        {
            {
                uint t = c.A2;
                c.S2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 6, (uint)c.S2);
                }
            }
            {
                // The word at object offset 4 is the only argument passed to func_800B9F58.
                uint t = mem.ReadU32(c.S3 + 4u);
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 4u, (uint)c.A0);
                }
            }
            // RA is loaded with a fixed return address before each direct call, so the callee sees
            // the value the emulated caller would have set.
            c.RA = 2147607500u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
            }
            // JAL 800B9F58
            nfs4_nfs4.func_800B9F58(c, m);
            {
                // A0 is reloaded after the call because the callee may have changed it, so
                // func_800B9F78 also receives the word at offset 4.
                uint t = mem.ReadU32(c.S3 + 4u);
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 4u, (uint)c.A0);
                }
            }
            // S1 is the first helper's result plus the second argument. For example, a result of
            // 100 with A1 = 40 gives an S1 of 140, which becomes the x passed to MyLeftRightDraw.
            uint s85 = c.V0;
            uint s86 = c.S0;
            uint s87 = unchecked(s85 + s86);
            {
                uint t = s87;
                c.S1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 2, 16, (uint)c.S1, s85, s86);
                }
            }
            c.RA = 2147607512u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
            }
            // JAL 800B9F78
            nfs4_nfs4.func_800B9F78(c, m);
            // ADDIU a0, zero, 6
            c.A0 = unchecked(0u + (uint)6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, (uint)c.A0);
            }
            {
                uint t = (uint)(short)mem.ReadU16(c.S3 + 8u);
                c.A1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S3 + 8u, (uint)c.A1);
                }
            }
            {
                uint t = (uint)(short)mem.ReadU16(c.S3 + 32u);
                c.A2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.S3 + 32u, (uint)c.A2);
                }
            }
            // The sum must be taken here, before the next call overwrites V0. S0 becomes the
            // second helper's result plus the third argument, and is later used as the y position.
            uint s103 = c.V0;
            uint s104 = c.S2;
            uint s105 = unchecked(s103 + s104);
            {
                uint t = s105;
                c.S0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 18, (uint)c.S0, s103, s104);
                }
            }
            c.RA = 2147607532u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
            }
            // The V0 returned here is kept in S2 below and later becomes the renderer's fourth
            // argument.
            CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
            {
                uint t = c.S3;
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, (uint)c.A0);
                }
            }
            // Only the low 16 bits of S1 reach A1, sign-extended: 0x00018000 becomes -32768 and
            // 140 stays 140. S1 itself stays unshifted, so the later +115 adds to the full value.
            uint s119 = c.S1;
            {
                uint t = unchecked(c.S1 << 16);
                c.A1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 17, 16, (uint)c.A1, s119);
                }
            }
            uint s124 = c.A1;
            {
                uint t = unchecked((uint)((int)c.A1 >> 16));
                c.A1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, (uint)c.A1, s124);
                }
            }
            // S0 is truncated to signed 16 bits in place. The same truncated y is therefore passed
            // to both MyLeftRightDraw and the text renderer.
            uint s125 = c.S0;
            {
                uint t = unchecked(c.S0 << 16);
                c.S0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 16, (uint)c.S0, s125);
                }
            }
            uint s128 = c.S0;
            {
                uint t = unchecked((uint)((int)c.S0 >> 16));
                c.S0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, (uint)c.S0, s128);
                }
            }
            {
                uint t = c.S0;
                c.A2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, (uint)c.A2);
                }
            }
            {
                // The fade result must be copied to S2 before the call, because MyLeftRightDraw
                // returns its own value in V0.
                uint t = c.V0;
                c.S2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, (uint)c.S2);
                }
            }
            c.RA = 2147607564u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
            }
            // Called with A0 = object, A1 = x (16-bit), A2 = y (16-bit).
            MyLeftRightDraw__22tMenuItemLeftRightFadeii(c, m);
            {
                // Follows the pointer at object offset 28, then the word at offset 12 of that
                // target. From that second block it takes a signed halfword at +24, which is added
                // to the offset-28 pointer to form A0, and a call address at +28.
                uint t = mem.ReadU32(c.S3 + 28u);
                c.A2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S3 + 28u, (uint)c.A2);
                }
            }
            // LUI v0, 800f
            c.V0 = unchecked((uint)(ushort)0x800f << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, (uint)c.V0);
            }
            {
                uint t = mem.ReadU32(c.A2 + 12u);
                c.V1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2 + 12u, (uint)c.V1);
                }
            }
            {
                uint t = mem.ReadU32(c.V0 + 7240u);
                c.A1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 + 7240u, (uint)c.A1);
                }
            }
            {
                uint t = (uint)(short)mem.ReadU16(c.V1 + 24u);
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V1 + 24u, (uint)c.A0);
                }
            }
            {
                uint t = mem.ReadU32(c.V1 + 28u);
                c.V0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 28u, (uint)c.V0);
                }
            }
            uint s150 = c.A2;
            uint s151 = c.A0;
            uint s152 = unchecked(s150 + s151);
            {
                uint t = s152;
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 6, 4, (uint)c.A0, s150, s151);
                }
            }
            c.RA = 2147607600u;
            // Dispatcher.Call jumps to whatever emulated address V0 holds. The call's return value
            // is then cut to a signed 16-bit int: 0x0001FFFF becomes -1.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            uint s154 = c.V0;
            {
                uint t = unchecked(c.V0 << 16);
                c.V0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, (uint)c.V0, s154);
                }
            }
            uint s159 = c.V0;
            {
                uint t = unchecked((uint)((int)c.V0 >> 16));
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 16, (uint)c.A0, s159);
                }
            }
            c.RA = 2147607612u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
            }
            // TextSys_Word takes that int in A0. Its return value in V0 becomes the renderer's
            // first argument.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            {
                uint t = c.V0;
                c.A0 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, (uint)c.A0);
                }
            }
            uint s164 = c.S1;
            // The text x is the unshifted S1 plus 115, cut to 16 bits. For example, S1 = 140 gives
            // 255.
            c.S1 = unchecked(c.S1 + (uint)(int)(short)(ushort)0x73);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 115, (uint)c.S1, s164);
            }
            uint s170 = c.S1;
            {
                uint t = unchecked(c.S1 << 16);
                c.S1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 17, 16, (uint)c.S1, s170);
                }
            }
            uint s174 = c.S1;
            {
                uint t = unchecked((uint)((int)c.S1 >> 16));
                c.A1 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 17, 16, (uint)c.A1, s174);
                }
            }
            {
                uint t = c.S0;
                c.A2 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, (uint)c.A2);
                }
            }
            // ADDIU v0, zero, 2
            c.V0 = unchecked(0u + (uint)2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, (uint)c.V0);
            }
            {
                uint t = c.S2;
                c.A3 = t;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 18, (uint)c.A3);
                }
            }
            {
                // Under the MIPS O32 convention, arguments five and six go on the stack at SP+16
                // and SP+20. Here they are 0 and 2, while A0 to A3 hold the text, x, y and the
                // fade value.
                uint t = 0u;
                mem.WriteU32(c.SP + 16u, t);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);
                }
            }
            mem.WriteU32(c.SP + 20u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            c.RA = 2147607652u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
            }
            FETextRender_FullTextRGB__FPcssics(c, m);
        }
        {
            // Both branches reach these restores. SP is moved back last because every load is
            // addressed from it.
            uint t = mem.ReadU32(c.SP + 40u);
            c.RA = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, (uint)c.RA);
            }
        }
        {
            uint t = mem.ReadU32(c.SP + 36u);
            c.S3 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36u, (uint)c.S3);
            }
        }
        {
            uint t = mem.ReadU32(c.SP + 32u);
            c.S2 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32u, (uint)c.S2);
            }
        }
        {
            uint t = mem.ReadU32(c.SP + 28u);
            c.S1 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28u, (uint)c.S1);
            }
        }
        {
            uint t = mem.ReadU32(c.SP + 24u);
            c.S0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, (uint)c.S0);
            }
        }
        uint t2 = c.SP;
        // Releases the same 48 bytes the prologue reserved, leaving SP balanced for the caller.
        c.SP = unchecked(c.SP + (uint)(int)(short)(ushort)0x30);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, (uint)c.SP, (uint)t2);
        }
    }

    /// <summary>
    /// A non-null delegate in slot 211 replaces the whole body and returns at once. Otherwise the
    /// _Orig body runs with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(211)]
    public static void TransitionOn__29tMenuItemOnOffLeftRightChoice(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[211];
        if (hook is not null)
        {
            hook(c, m);
            return;
        }
        TransitionOn__29tMenuItemOnOffLeftRightChoice_Orig(c, m);
    }

    /// <summary>
    /// Sets the halfword at object offset 44 to 128 or 0. The choice depends on whether the low
    /// byte returned by an indirect call is nonzero. It then chains to
    /// TransitionOn__22tMenuItemLeftRightFade with the same object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOn__29tMenuItemOnOffLeftRightChoice_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        
        {
            // Opens a 24-byte frame: S0 is saved at SP+16 and RA at SP+20.
            uint t = c.SP;
            // ADDIU sp, sp, -24
            c.SP = unchecked(c.SP + (uint)(int)(short)(ushort)0xFFE8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, (uint)c.SP, (uint)t);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
        }
        {
            // S0 keeps the object pointer, because the indirect call overwrites A0.
            uint t = c.A0;
            c.S0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, (uint)c.S0);
            }
        }
        mem.WriteU32(c.SP + 20u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        {
            // Uses the same lookup shape as in Draw, but at different offsets: an offset halfword
            // at +16 and a call address at +20 of the block reached through offsets 28 and 12.
            uint t = mem.ReadU32(c.S0 + 28u);
            c.V0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 28u, (uint)c.V0);
            }
        }
        {
            uint t = mem.ReadU32(c.V0 + 12u);
            c.V1 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 12u, (uint)c.V1);
            }
        }
        {
            uint t = (uint)(short)mem.ReadU16(c.V1 + 16u);
            c.A0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V1 + 16u, (uint)c.A0);
            }
        }
        uint s77 = c.V0;
        uint s78 = c.A0;
        uint s79 = unchecked(s77 + s78);
        {
            uint t = s79;
            c.A0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 2, 4, (uint)c.A0, s77, s78);
            }
        }
        {
            uint t = mem.ReadU32(c.V1 + 20u);
            c.V0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 20u, (uint)c.V0);
            }
        }
        // The second argument to the indirect call is all ones, which is -1 as a signed value.
        c.A1 = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, (uint)c.A1);
        }
        c.RA = 2147607740u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        {
            // A0 is restored to the object here because the store below is addressed from A0.
            uint t = c.S0;
            c.A0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, (uint)c.A0);
            }
        }
        // Only the low byte of the returned value is tested. For example, 0x103 gives 3, while
        // 0x100 gives 0.
        uint s86 = c.V0;
        {
            uint t = c.V0 & (ushort)0xFF;
            c.V0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, (uint)c.V0, s86);
            }
        }
        uint s91 = 0u;
        uint s92 = c.V0;
        {
            // An unsigned compare of zero against the value yields 1 for any nonzero byte and 0
            // otherwise.
            uint t = (uint)(s91 < s92 ? 1 : 0);
            c.V0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 0, 2, (uint)c.V0, s91, s92);
            }
        }
        uint s97 = c.V0;
        {
            // Shifting the 0 or 1 left by 7 produces exactly 0 or 128.
            uint t = unchecked(c.V0 << 7);
            c.V0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 7, (uint)c.V0, s97);
            }
        }
        {
            ushort t = (ushort)c.V0;
            mem.WriteU16(c.A0 + 44u, t);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 44u, c.V0);
            }
        }
        c.RA = 2147607764u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)c.RA);
        }
        // A0 still holds the object pointer, so the chained transition works on the same item.
        TransitionOn__22tMenuItemLeftRightFade(c, m);
        {
            // RA and S0 are restored before SP is released, since both are read from the frame.
            uint t = mem.ReadU32(c.SP + 20u);
            c.RA = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, (uint)c.RA);
            }
        }
        {
            uint t = mem.ReadU32(c.SP + 16u);
            c.S0 = t;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, (uint)c.S0);
            }
        }
        uint t2 = c.SP;
        c.SP = unchecked(c.SP + (uint)(int)(short)(ushort)0x18);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, (uint)c.SP, (uint)t2);
        }
    }

    /// <summary>
    /// A non-null delegate in slot 212 takes the place of the draw entirely. Without one, the call
    /// falls through to Draw__29tMenuItemOnOffLeftRightChoiceiib_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(212)]
    public static void Draw__29tMenuItemOnOffLeftRightChoiceiib(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[212];
        if (hook is not null)
        {
            hook(c, m);
            return;
        }
        Draw__29tMenuItemOnOffLeftRightChoiceiib_Orig(c, m);
    }
}
