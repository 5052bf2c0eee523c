/*
 * Manages a fixed pool of 32 twelve-byte key records in emulated memory and links allocated
 * records into a circular, doubly linked ring. Fog_AllocKey__Fv_Orig scans a flag array with one
 * word per slot for a slot marked 1, clears that flag and returns the record address in V0, or 0
 * when no slot is marked. Fog_AddKey__Fii_Orig gets a record through Fog_AllocKey__Fv, fills it
 * from A0 and A1, and splices it into the ring whose head pointer sits at GP+5676, adding one to a
 * counter at GP+5664 when it links a record. The public Fog_AddKey__Fii and Fog_Update__Fi entry
 * points first defer to a hook registered in __HookSlots. While Pgxp.CpuTracking is on, register
 * and memory updates are mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes no arguments. A1 walks the slot index, A2 holds the free marker 1, A0 the record
        /// address and V1 the flag address, and all of them advance together so slot k's flag is at
        /// 0x801244EC+4k and its record at 0x8012436C+12k.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fog_AllocKey__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint t0R = (uint)0x0;
            c.A1 = t0R;

            // The tracking calls pass MIPS register numbers matching the fields written, e.g. 5
            // for A1 and 0 for the zero register.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            uint t1R = (uint)0x1;
            c.A2 = t1R;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }

            uint v0R = (uint)0x80120000;
            c.V0 = v0R;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            uint t0O = (uint)c.V0;


            // 0x80120000+17260 = 0x8012436C, the start of the record pool; the flag array at 17644
            // lies 384 bytes further on, exactly 32 records of 12 bytes, so it begins where the
            // pool ends.
            uint t0RR = t0O + 17260u;

            c.A0 = t0RR;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 2, (short)17260, c.A0, t0O);
            }

            uint v0RR = (uint)0x80120000;
            c.V0 = v0RR;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            uint v1O = (uint)c.V0;


            uint v1RR = v1O + 17644u;

            c.V1 = v1RR;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, (short)17644, c.V1, v1O);
            }


            while (true)
            {
                // Polled at the top of each pass so pending interrupts can run during a scan of up
                // to 32 slots.
                Interrupts.Poll(c, m);

                uint v0R2 = (uint)memory.ReadU32(c.V1);
                c.V0 = v0R2;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }

                // A flag other than 1 means the slot is taken: only the index moves on here and
                // the pointers advance below.
                if (c.V0 != c.A2)
                {
                    uint a1O = (uint)c.A1;
                    uint a1RD = a1O + 1;

                    c.A1 = a1RD;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, (short)1, c.A1, a1O);
                    }
                }
                else
                {
                    // The index is still incremented on a hit, so A1 ends one past the claimed
                    // slot, e.g. 1 when slot 0 is taken.
                    uint a1OO = (uint)c.A1;
                    uint a1RDD = a1OO + 1;

                    c.A1 = a1RDD;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, (short)1, c.A1, a1OO);
                    }
                    // Writing 0 marks the slot in use; since the scan only accepts the value 1,
                    // the slot stays unavailable until its flag is set back to 1.
                    memory.WriteU32(c.V1, 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.V1, 0x00000000);
                    }

                    // The result is the record address in V0, e.g. 0x8012436C+12 = 0x80124378 for
                    // slot 1.
                    uint v0R3 = (uint)c.A0;
                    c.V0 = v0R3;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 4, c.V0);
                    }

                    return;
                }

                uint t0O2 = (uint)c.A0;
                uint t0R2 = t0O2 + 12;

                c.A0 = t0R2;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)12, c.A0, t0O2);
                }


                uint t1O = (uint)c.A1;

                // Signed test of the already incremented index: after slot 31 A1 is 32, V0 becomes
                // 0 and the scan leaves the loop.
                uint v0RL = (int)t1O < 32 ? 1u : 0u;
                uint v0RDL = v0RL;
                c.V0 = v0RDL;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 5, (short)32, c.V0, t1O);
                }


                if (c.V0 == 0)
                {
                    break;
                }

                // The flag pointer steps 4 bytes while the record pointer stepped 12 above,
                // keeping both on the same slot.
                uint v1O2 = (uint)c.V1;
                uint v1R2 = v1O2 + 4;

                c.V1 = v1R2;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)4, c.V1, v1O2);
                }
            }

            // When no slot is free, V1 moves one more word and V0 is set to 0, so callers receive
            // a null record address.
            uint v1O3 = (uint)c.V1;
            uint v1R3 = v1O3 + 4;

            c.V1 = v1R3;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)4, c.V1, v1O3);
            }

            uint v0R4 = (uint)0x0;
            c.V0 = v0R4;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }

        /// <summary>
        /// A delegate in __HookSlots[1639] replaces the whole routine; without one
        /// Fog_AddKey__Fii_Orig runs on the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1639)]
        public static void Fog_AddKey__Fii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1639];
            if (hook != null) { hook(c, m); return; }
            Fog_AddKey__Fii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fog_AddKey__Fii_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;

            // A 32-byte frame holds S0 at SP+16, S1 at +20, S2 at +24 and RA at +28; S0 to S2
            // carry the arguments and the new record across the calls and are restored at the end.
            uint spO = (uint)c.SP;

            uint spR = spO - 32;

            c.SP = spR;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-32, c.SP, spO);
            }

            memory.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24, c.S2);
            }


            // The first argument is kept in S2; its low 16 bits go to record offset +2 and it is
            // the value passed to Fog_FindKey__FiP6FogKey.
            uint a0R = (uint)c.A0;

            c.S2 = a0R;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 4, c.S2);
            }


            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }


            // The second argument is kept in S0; its low 16 bits are stored at record offset 0.
            uint a1R = (uint)c.A1;

            c.S0 = a1R;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }


            memory.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 28, c.RA);
            }


            memory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }


            // RA receives a fixed emulated return address before the call, like a jump-and-link;
            // the caller's RA saved at SP+28 is reloaded in the epilogue.
            uint RAR = (uint)0x800e18f8;

            c.RA = RAR;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }


            Fog_AllocKey__Fv(c, m);

            // The ring head is read only after allocation; 0 means the ring is empty.
            uint v1R = (uint)memory.ReadU32(c.GP + 5676);
            c.V1 = v1R;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.GP + 5676, c.V1);
            }


            uint s1R = (uint)c.V0;

            c.S1 = s1R;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 2, c.S1);
            }


            // Both link words of the new record are zeroed and the first argument stored at +2
            // before any linking decision.
            memory.WriteU32(c.S1 + 8, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S1 + 8, 0x00000000);
            }

            memory.WriteU32(c.S1 + 4, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S1 + 4, 0x00000000);
            }

            memory.WriteU16(c.S1 + 2, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(18, c.S1 + 2, c.S2);
            }

            bool countKey;

            if (c.V1 != 0)
            {
                memory.WriteU16(c.S1, (ushort)c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(16, c.S1, c.S0);
                }


                uint v0R = (uint)memory.ReadU32(c.V1 + 4);
                c.V0 = v0R;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                }

                // A head whose +4 link points back to itself is a one-record ring, so the head is
                // the insertion point and no search is made.
                if (c.V1 == c.V0)
                {
                    a0R = (uint)c.S2;
                    c.A0 = a0R;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                }
                else
                {
                    // Otherwise Fog_FindKey__FiP6FogKey runs with A0 = first argument and A1 = 0,
                    // and its V0 result replaces V1 as the record to insert after.
                    a0R = (uint)c.S2;
                    c.A0 = a0R;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 18, c.A0);
                    }


                    uint a1RR = (uint)0;

                    c.A1 = a1RR;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }


                    uint RAR2 = (uint)0x800e193c;

                    c.RA = RAR2;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }


                    Fog_FindKey__FiP6FogKey(c, m);

                    uint v1RR = (uint)c.V0;
                    c.V1 = v1RR;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                }

                // The stored halfword is sign-extended before comparison with the full 32-bit S2,
                // so an equal match needs an argument in the signed 16-bit range.
                v0R = (uint)(short)memory.ReadU16(c.V1 + 2);
                c.V0 = v0R;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1 + 2, c.V0);
                }

                // When the chosen record already holds the same value at +2, nothing is linked and
                // the counter is left unchanged.
                countKey = c.V0 != c.S2;

                if (countKey)
                {
                    // Splice after V1: the old successor is read before V1+4 is overwritten, then
                    // V1.+4 = new, new.+8 = V1, new.+4 = old successor, old successor.+8 = new,
                    // keeping the ring closed in both directions.
                    v0R = (uint)memory.ReadU32(c.V1 + 4);
                    c.V0 = v0R;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                    }

                    memory.WriteU32(c.V1 + 4, c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(17, c.V1 + 4, c.S1);
                    }


                    memory.WriteU32(c.S1 + 8, c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.S1 + 8, c.V1);
                    }


                    memory.WriteU32(c.S1 + 4, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                    }


                    memory.WriteU32(c.V0 + 8, c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(17, c.V0 + 8, c.S1);
                    }
                }
            }
            else
            {
                // For an empty ring the new record becomes the head and both links point to
                // itself, overwriting the zeros written above.
                memory.WriteU16(c.S1, (ushort)c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(16, c.S1, c.S0);
                }


                memory.WriteU32(c.GP + 5676, c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.GP + 5676, c.S1);
                }


                memory.WriteU32(c.S1 + 4, c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.S1 + 4, c.S1);
                }


                memory.WriteU32(c.S1 + 8, c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.S1 + 8, c.S1);
                }

                countKey = true;
            }

            // The counter at GP+5664 rises by one for each record linked, whether as the first
            // head or by a splice.
            if (countKey)
            {
                uint v0RC = (uint)memory.ReadU32(c.GP + 5664);
                c.V0 = v0RC;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.GP + 5664, c.V0);
                }

                uint v0O = (uint)c.V0;


                uint v0RR = v0O + 1;

                c.V0 = v0RR;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, v0O);
                }

                memory.WriteU32(c.GP + 5664, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.GP + 5664, c.V0);
                }
            }


            // The epilogue reloads RA and S0 to S2 from the offsets they were saved at and then
            // releases the 32-byte frame.
            c.RA = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28, c.RA);
            }


            c.S2 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }


            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }


            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }


            uint spO2 = (uint)c.SP;

            uint spOR = spO2 + 32;

            c.SP = spOR;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, spO2);
            }
        }

        /// <summary>
        /// Same hook dispatch as Fog_AddKey__Fii, using slot 1640 and falling back to
        /// Fog_Update__Fi_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1640)]
        public static void Fog_Update__Fi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1640];
            if (hook != null) { hook(c, m); return; }
            Fog_Update__Fi_Orig(c, m);
        }

    }
}
