/*
 * Advances one animated camera, whose index arrives in A0. It finds that index's 272-byte record,
 * makes sure the record holds an animation handle, samples that animation into stack buffers, and
 * stores the sampled 12-byte position and 36-byte block into the record. Handles are taken from a
 * byte table at base+2016, indexed by a per-record counter plus four times the shared word at
 * base+17632, and the counter is decremented on each pick. When a sample returns zero or less, the
 * handle is freed and the next one is picked; once the counter is used up, Camera_SetMode or
 * Replay_ReplayFindClosestCamera runs instead and nothing is stored. Each register and memory step
 * is also reported to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // static function: Camera_UpdateAnimCam(int)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateAnimCam__Fi_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory. All reads and writes below go
            // through it, using emulated addresses.
            PSMemory b = (PSMemory)m;
            uint rs, rt;
            bool followAnim = true;
            // Opens a 104-byte stack frame. SP+16 gets the sampled position, SP+32 the transform
            // output, SP+48..83 the 36-byte sampled block, and SP+88..103 the four saved
            // registers.
            rs = c.SP;
            c.SP -= 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, rs);
            // S0, S1, S2 and RA are saved here and restored in reverse at the end, so the caller
            // gets them back unchanged.
            b.WriteU32(c.SP + 92u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92u, c.S1);
            // S1 keeps the camera index across the calls below. It is overwritten only in the
            // final apply step, once the index is no longer needed.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // This upper-half constant is the shared base that the offsets 1392, 2000, 2016, 17572
            // and 17632 are added to throughout.
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            rs = c.V1;
            c.V1 = c.V1 + 1392u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1392, c.V1, rs);
            rs = c.S1;
            // Builds index*272 as ((index<<4)+index)<<4. For example, index 2 gives 34<<4 = 544,
            // so the record starts at base+1392+544.
            c.V0 = (uint)((int)c.S1) << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, rs);
            rs = c.V0;
            rt = c.S1;
            c.V0 = c.V0 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
            rs = c.V0;
            c.V0 = (uint)((int)c.V0) << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, rs);
            b.WriteU32(c.SP + 88u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88u, c.S0);
            rs = c.V0;
            rt = c.V1;
            // S0 now points at this camera's record. Field +124 is the signed handle counter, +125
            // the signed handle byte, and +126 a byte set by the mode-11 fallback.
            c.S0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, rs, rt);
            b.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100u, c.RA);
            b.WriteU32(c.SP + 96u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96u, c.S2);
            // A handle byte of -1 (sign-extended to 0xFFFFFFFF) means the record has no handle
            // yet, and only then is a new one fetched before sampling.
            c.V1 = (uint)(sbyte)b.ReadU8(c.S0 + 125u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The counter is read unsigned, decremented and written back. The table index,
                // however, uses the value from before the decrement, sign-extended by the <<24 /
                // >>24 pair.
                c.V0 = b.ReadU8(c.S0 + 124u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                rs = c.A0;
                c.A0 = c.A0 + 2016u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2016, c.A0, rs);
                rs = c.V0;
                c.V1 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, rs);
                rs = c.V0;
                c.V0 = (uint)((int)c.V0) << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, rs);
                b.WriteU8(c.S0 + 124u, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 124u, c.V1);
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The shared word at base+17632 picks a row of four bytes in the handle table. For
                // example, old counter 3 and word 1 read the byte at base+2016+3+4.
                c.V1 = b.ReadU32(c.V1 + 17632u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 17632u, c.V1);
                rs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, rs);
                rs = c.V1;
                c.V1 = (uint)((int)c.V1) << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, rs);
                rs = c.V0;
                rt = c.V1;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                rs = c.V0;
                rt = c.A0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rs, rt);
                c.A0 = b.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // Each call below is preceded by an RA value that serves as the return address the
                // callee sees.
                c.RA = 2148018736;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Anim_Handle turns the table byte in A0 into a handle. Only its low byte is kept
                // in the record's +125 field.
                Anim_Handle__Fi(c, m);
                b.WriteU8(c.S0 + 125u, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 125u, c.V0);
            }
            // The stored handle byte is read back signed, so the code reaches this point the same
            // way whether or not a new handle was just fetched.
            c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 125u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.RA = 2148018752;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Anim_GetAnim maps the handle to the value that is passed as the first argument of
            // GetTimedAnimPosRot.
            Anim_GetAnim__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            rs = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, rs);
            rs = c.SP;
            // S2 holds SP+48 so the retry path below can pass the same output buffer without
            // recomputing it.
            c.S2 = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, (short)48, c.S2, rs);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 2148018772;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Writes the sampled position to SP+16 and the 36-byte block to SP+48. A result above
            // zero means the current handle is still good and its sample is used as is.
            GetTimedAnimPosRot__10AnimScriptP8coorddefP10matrixtdef(c, m);
            if ((int)c.V0 > 0)
            {
                // V0 must equal the base value when the apply step is reached, because that step
                // adds 2000 to V0 to find the flag byte. Every path that reaches it therefore
                // loads the base into V0 first.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The counter is read signed here, so a counter that was decremented past zero
                // (for example, 0 to 0xFF) counts as -1 and falls through to the mode-change path.
                c.V0 = (uint)(sbyte)b.ReadU8(c.S0 + 124u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if ((int)c.V0 > 0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 125u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.RA = 2148018808;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The exhausted handle is released before a replacement is fetched, using the
                    // same counter and table lookup as the first fetch.
                    Anim_FreeHandle__Fi(c, m);
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = b.ReadU8(c.S0 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    rs = c.A0;
                    c.A0 = c.A0 + 2016u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2016, c.A0, rs);
                    rs = c.V0;
                    c.V1 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, rs);
                    rs = c.V0;
                    c.V0 = (uint)((int)c.V0) << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, rs);
                    b.WriteU8(c.S0 + 124u, (byte)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 124u, c.V1);
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 + 17632u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 17632u, c.V1);
                    rs = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, rs);
                    rs = c.V1;
                    c.V1 = (uint)((int)c.V1) << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, rs);
                    rs = c.V0;
                    rt = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                    rs = c.V0;
                    rt = c.A0;
                    c.V0 = c.V0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rs, rt);
                    c.A0 = b.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.RA = 2148018868;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After this second Anim_Handle, the low byte of the result is sign-extended
                    // into A0 and also stored at +125, so GetAnim sees the same value the record
                    // now holds.
                    Anim_Handle__Fi(c, m);
                    rs = c.V0;
                    c.A0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 24, c.A0, rs);
                    rs = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, rs);
                    b.WriteU8(c.S0 + 125u, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 125u, c.V0);
                    c.RA = 2148018884;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Anim_GetAnim__Fi(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    rs = c.SP;
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, rs);
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = 2148018900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Resamples into the same stack buffers with the new handle. Its result is not
                    // tested, and the code goes straight on to the apply step.
                    GetTimedAnimPosRot__10AnimScriptP8coorddefP10matrixtdef(c, m);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // No handle is left, so nothing from this frame's sample is written to the
                    // record. The camera mode is changed instead.
                    followAnim = false;
                    // The word at this second base minus 6440 is compared with 2, and the word at
                    // minus 6444 is consulted only in the case where it equals 2.
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 6440u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6440u, c.V1);
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        rs = c.A0;
                        c.A0 = c.A0 + 17572u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)17572, c.A0, rs);
                        rs = c.S1;
                        // Computes index*180 as ((3*index)<<4 − 3*index)<<2. For example, index 1
                        // gives (48−3)*4 = 180, so the mode is read from base+17572+180+1144.
                        c.V1 = c.S1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, rs);
                        rs = c.V1;
                        rt = c.S1;
                        c.V1 = c.V1 + c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, rs, rt);
                        rs = c.V1;
                        c.V0 = (uint)((int)c.V1) << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, rs);
                        rs = c.V0;
                        rt = c.V1;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs, rt);
                        rs = c.V0;
                        c.V0 = (uint)((int)c.V0) << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
                        rs = c.V0;
                        rt = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rs, rt);
                        c.A1 = b.ReadU32(c.V0 + 1144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 1144u, c.A1);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148019036;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Camera_SetMode receives the camera index in A0 and, in A1, the word
                        // taken from the 180-byte-stride table.
                        Camera_SetMode__Fii(c, m);
                    }
                    else
                    {
                        c.A0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 6444u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6444u, c.V0);
                        // When the minus-6444 word is zero, mode 11 is set and byte +126 of the
                        // record is set to 3. Otherwise the replay lookup runs.
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = 11u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148018984;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Camera_SetMode__Fii(c, m);
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU8(c.S0 + 126u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 126u, c.V0);
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            // The record's first word is used as a pointer, and the signed
                            // halfword at +8 of what it points to becomes the second argument of
                            // Replay_ReplayFindClosestCamera.
                            c.V0 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            c.A1 = (uint)(short)b.ReadU16(c.V0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8u, c.A1);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2148018968;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Replay_ReplayFindClosestCamera__Fii(c, m);
                        }
                    }
                }
            }
            // Reached whenever a handle produced a sample this frame, whether directly or after a
            // retry.
            if (followAnim)
            {
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Adds the shared word to base+2000 to address a flag byte. This is the same word
                // that selects the handle-table row.
                c.V1 = b.ReadU32(c.V1 + 17632u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 17632u, c.V1);
                rs = c.V0;
                c.V0 = c.V0 + 2000u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2000, c.V0, rs);
                rs = c.V1;
                rt = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, rt);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                rs = c.V0;
                c.S2 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)1392, c.S2, rs);
                rs = c.S1;
                c.V0 = (uint)((int)c.S1) << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, rs);
                rs = c.V0;
                rt = c.S1;
                c.V0 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                rs = c.V0;
                // S0 and S1 are rebuilt because the called routines may have used the registers.
                // S1 now holds the byte offset index*272, not the index, and S2 holds base+1392.
                c.S1 = (uint)((int)c.V0) << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 4, c.S1, rs);
                rs = c.S1;
                rt = c.S2;
                c.S0 = c.S1 + c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 18, c.S0, rs, rt);
                c.V0 = b.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The already-decremented counter selects which bit of the flag byte to test. A
                // counter of -1 becomes a shift of 31, which leaves the byte with zero and chooses
                // the transform path.
                c.V1 = (uint)(sbyte)b.ReadU8(c.S0 + 124u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                rs = c.V1;
                rt = c.V0;
                // For example, flag byte 0b0100 with counter 2 shifts to 1, so bit 1 is set and
                // the sample is copied unchanged.
                c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)rs & 31, c.V0, rt);
                rs = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, rs);
                // With the bit clear, the sample is made relative to the object the record's first
                // word points to, using data at +160..168 and +240 of that object.
                if (c.V0 == 0u)
                {
                    rs = c.S0;
                    c.V0 = c.S0 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)48, c.V0, rs);
                    rs = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, rs);
                    c.A1 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    rs = c.SP;
                    c.A2 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)32, c.A2, rs);
                    rs = c.A1;
                    c.A1 = c.A1 + 240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)240, c.A1, rs);
                    c.RA = 2148019220;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // transform is passed the sampled position at SP+16, the record object's +240
                    // data, and SP+32 as the place for its three-word output.
                    transform(c, m);
                    rs = c.SP;
                    c.A0 = c.SP + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)48, c.A0, rs);
                    rs = c.S2;
                    c.A2 = c.S2 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, (short)48, c.A2, rs);
                    // Each of the three output words at SP+32..40 is added to the matching word at
                    // +160, +164 and +168 of the object. The sums go to record +8, +12 and +16.
                    c.V0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.V1 = b.ReadU32(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                    c.V0 = b.ReadU32(c.V0 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
                    c.A1 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    rs = c.V0;
                    rt = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                    b.WriteU32(c.S0 + 8u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                    c.V0 = b.ReadU32(c.A1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 164u, c.V0);
                    c.V1 = b.ReadU32(c.SP + 36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
                    rs = c.S1;
                    rt = c.A2;
                    // A2 becomes S1+S2+48, which is the record's +48 field, because S0 = S1+S2.
                    c.A2 = c.S1 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 6, c.A2, rs, rt);
                    rs = c.V0;
                    rt = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                    b.WriteU32(c.S0 + 12u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                    c.V0 = b.ReadU32(c.A1 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 168u, c.V0);
                    c.V1 = b.ReadU32(c.SP + 40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40u, c.V1);
                    rs = c.A1;
                    c.A1 = c.A1 + 240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)240, c.A1, rs);
                    rs = c.V0;
                    rt = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                    b.WriteU32(c.S0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                    c.RA = 2148019296;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Math_fasttransmult combines the sampled block at SP+48 with the object's
                    // +240 data and writes the result into the record at +48.
                    Math_fasttransmult__FP10matrixtdefN20(c, m);
                }
                else
                {
                    rs = c.S0;
                    c.V0 = c.S0 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)48, c.V0, rs);
                    // With the bit set, the 12-byte position from SP+16 is stored straight into
                    // record +8..16.
                    c.A3 = b.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 16u, c.A3);
                    c.T0 = b.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 20u, c.T0);
                    c.T1 = b.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 24u, c.T1);
                    b.WriteU32(c.S0 + 8u, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 8u, c.A3);
                    b.WriteU32(c.S0 + 12u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 12u, c.T0);
                    b.WriteU32(c.S0 + 16u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 16u, c.T1);
                    rs = c.SP;
                    // Copies 36 bytes from SP+48 to record +48. The loop moves 16 bytes per pass
                    // and stops when the source reaches SP+80, which takes two passes; the
                    // trailing single word then covers the last 4 bytes.
                    c.V1 = c.SP + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)48, c.V1, rs);
                    rs = c.SP;
                    c.A0 = c.SP + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)80, c.A0, rs);
                    while (true)
                    {
                        // Pending interrupts are polled on every pass of the copy loop.
                        Interrupts.Poll(c, m);
                        c.A3 = b.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
                        c.T0 = b.ReadU32(c.V1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 4u, c.T0);
                        c.T1 = b.ReadU32(c.V1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 8u, c.T1);
                        c.T2 = b.ReadU32(c.V1 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 12u, c.T2);
                        b.WriteU32(c.V0, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0, c.A3);
                        b.WriteU32(c.V0 + 4u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 4u, c.T0);
                        b.WriteU32(c.V0 + 8u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 8u, c.T1);
                        b.WriteU32(c.V0 + 12u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 12u, c.T2);
                        rs = c.V1;
                        c.V1 = c.V1 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, rs);
                        // The destination is advanced only when the loop continues, so after the
                        // break it still points at the start of the last 16-byte chunk. The step
                        // below adds the missing 16 before the final word is written.
                        if (c.V1 == c.A0)
                        {
                            break;
                        }
                        rs = c.V0;
                        c.V0 = c.V0 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, rs);
                    }
                    rs = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, rs);
                    c.A3 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
                    b.WriteU32(c.V0, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0, c.A3);
                }
            }
            // Restores the saved registers from the same slots they were stored in and releases
            // the 104-byte frame, so SP is back at its value on entry.
            c.RA = b.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
            c.S2 = b.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
            c.S1 = b.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
            c.S0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
            rs = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, rs);
        }
    }
}
