/*
 * Sets up a car-select screen object whose address arrives in A0, working through the emulated
 * registers in CpuContext and the memory in IMemory. It first picks a track record in one of two
 * ways. When a mode byte equals 2 it asks the tournament manager for it; otherwise it asks the
 * track manager, using an index stored near that byte. It stores one byte of that record in a
 * global word. It then updates bit 0 of a global flag word and runs the base tScreen
 * initialization. Next it makes three calls through the object's function table, with
 * SetLicensePlate__Fv between the first two, and resets a block of fields on the object. S0 holds
 * the object pointer across every call, so the code relies on callees keeping S0 intact.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__16tScreenCarSelect_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var mem = (PSMemory)m;
            uint sp = c.SP;
            // Reserves a 320-byte frame. S0 is saved at +312 and RA at +316, and both are restored
            // at the end. The areas at +16, +224 and +272 are scratch buffers handed to callees.
            c.SP -= 320;
            // Each Pgxp-guarded line mirrors the operation just before it to PgxpCpu, using MIPS
            // register numbers (29 SP, 31 RA, 16 S0, 2 V0, 3 V1, 4 A0, 5 A1, 6 A2). Keep each one
            // beside its operation, with the same registers and values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-320)), c.SP, sp);
            mem.WriteU32(c.SP + 312, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 312, c.S0);
            // Loads the high-half base 2148597760. Offsets 22712, 23816, 23952 and 17632 are added
            // to it below.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t0 = c.V0;
            c.A1 = c.V0 + (22712u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)22712), c.A1, t0);
            mem.WriteU32(c.SP + 316, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 316, c.RA);
            // Reads the mode byte at base+22716 (22712+4). The same byte is read again before the
            // flag update below.
            c.V1 = mem.ReadU8(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                // The object pointer moves into S0 and stays there for the rest of the method;
                // later field writes and table calls all use S0.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                c.A0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t1 = c.A0;
                c.A0 = c.A0 + (23952u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23952), c.A0, t1);
                uint t2 = c.SP;
                // GetTrackToRace fills the buffer at SP+272; its first byte is then read back as
                // the track ID.
                c.A1 = c.SP + (272u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)272), c.A1, t2);
                c.RA = 2147729556u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTrackToRace__18tTournamentManagerR10tTrackInfo(c, m);
                c.A0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The byte is sign-extended, so 0xFF becomes the ID -1 (0xFFFFFFFF) passed to
                // GetTrackByID.
                c.A1 = (uint)(sbyte)mem.ReadU8(c.SP + 272);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                uint t13 = c.A0;
                c.A0 = c.A0 + (23816u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23816), c.A0, t13);
                c.RA = 2147729572u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTrackByID__13tTrackManagers(c, m);
                // V0 is the pointer returned by GetTrackByID; the byte at offset 1 of what it
                // points to is the value kept.
                c.V1 = mem.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                c.A0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // An index byte at base+22712+70 selects one of the bytes starting at +35. For
                // example, index 3 reads the track number from base+22712+38.
                c.V0 = mem.ReadU8(c.A1 + 70);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t14 = c.A0;
                c.A0 = c.A0 + (23816u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23816), c.A0, t14);
                uint t15 = c.V0;
                uint t16 = c.A1;
                c.V0 = t15 + t16;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t15, t16);
                c.A1 = mem.ReadU8(c.V0 + 35);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                uint t3 = c.SP;
                // GetTrack fills the buffer at SP+224. Its second byte, at SP+225, is the value
                // kept, matching offset 1 in the other branch.
                c.A2 = c.SP + (224u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)224), c.A2, t3);
                c.RA = 2147729612u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTrack__13tTrackManagersR17tTrackInformation(c, m);
                c.V1 = mem.ReadU8(c.SP + 225);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Both branches arrive here with V1 holding the chosen byte and V0 holding the base.
            // The byte is stored as a full word at base+17632.
            mem.WriteU32(c.V0 + (17632u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + (17632u), c.V1);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A0 receives a pointer read from 2147811328+7904, and 1 is stored at 2147811328+6556.
            // The flag word sits at +8248 of the structure A0 points to.
            c.A0 = mem.ReadU32(c.V0 + (7904u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + (7904u), c.A0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1 + (6556u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + (6556u), c.V0);
            c.V1 = mem.ReadU32(c.A0 + (8248u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (8248u), c.V1);
            // The mask 0xFFFFFFFE clears bit 0, so 0x0B becomes 0x0A. The cleared word is written
            // back before the mode test.
            c.V0 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint t5 = c.V1;
            uint t6 = c.V0;
            c.A1 = t5 & t6;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 3, 2, c.A1, t5, t6);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.A0 + (8248u), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + (8248u), c.A1);
            c.V1 = mem.ReadU8(c.V0 + 22716);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The stored flag word ends with bit 0 set only when the mode byte equals 2.
            if (c.V1 != c.V0)
            {
                uint t7 = c.A1;
                c.V0 = c.A1 | 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, 1, c.V0, t7);
            }
            else
            {
                uint t14_ = c.A1;
                c.V0 = c.A1 | 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, 1, c.V0, t14_);
                mem.WriteU32(c.A0 + (8248u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + (8248u), c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147729692u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The base tScreen initialization runs on the object before any table call, and those
            // calls read the table pointer at object+96.
            Initialize__7tScreen(c, m);
            // The table pointer is read again from object+96 before each of the three dispatched
            // calls rather than kept in a register.
            c.V0 = mem.ReadU32(c.S0 + (96u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (96u), c.V0);
            // Each table entry has a signed 16-bit offset that is added to the object pointer to
            // form the A0 argument (offset 112 here). It is followed by the target address that
            // goes to Dispatcher.Call (offset 116 here).
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + (112u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (112u), c.A0);
            c.V0 = mem.ReadU32(c.V0 + (116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (116u), c.V0);
            uint t8 = c.S0;
            uint t9 = c.A0;
            c.A0 = t8 + t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, t8, t9);
            // RA is set to the return address before Dispatcher.Call, which runs the code at the
            // address held in V0.
            c.RA = 2147729720u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = 2147729728u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetLicensePlate__Fv(c, m);
            c.V0 = mem.ReadU32(c.S0 + (96u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (96u), c.V0);
            uint t10 = c.SP;
            // A1 points the second dispatched call at the SP+16 buffer. Its contents are copied
            // into the object only if the call returns nonzero.
            c.A1 = c.SP + (16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, t10);
            mem.WriteU32(c.S0 + (900u), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (900u), 0);
            mem.WriteU32(c.S0 + (924u), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (924u), 0);
            mem.WriteU32(c.S0 + (904u), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (904u), 0);
            // The second call uses the entry at table offsets 104 and 108.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + (104u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (104u), c.A0);
            c.V0 = mem.ReadU32(c.V0 + (108u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (108u), c.V0);
            uint t11 = c.S0;
            uint t12 = c.A0;
            c.A0 = t11 + t12;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, t11, t12);
            c.RA = 2147729768u;
            Dispatcher.Call(c, m, c.V0);
            // A nonzero result copies three bytes from the buffer into the halves at +286, +288
            // and +290. A zero result fills all three with 0xFFFF.
            if (c.V0 != 0)
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // SP+216 and SP+215 lie 200 and 199 bytes into the buffer at SP+16. These bytes
                // are zero-extended: 0xF0 is stored as 0x00F0.
                c.V0 = mem.ReadU8(c.SP + 216);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU16(c.S0 + (286u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + (286u), c.V0);
                c.V0 = mem.ReadU8(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t17 = c.V0;
                // Shifting left then arithmetic right by 24 sign-extends the byte. 0xF0 becomes
                // 0xFFFFFFF0 and is stored as the half 0xFFF0 (-16); 0x05 stays 5.
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t17);
                uint t18 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t18);
                mem.WriteU16(c.S0 + (288u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + (288u), c.V0);
                c.V0 = mem.ReadU8(c.SP + 215);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU16(c.S0 + (290u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + (290u), c.V0);
            }
            else
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0xFFFFFFFF truncates to the half 0xFFFF, which is -1 when read as signed.
                mem.WriteU16(c.S0 + (286u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + (286u), c.V0);
                mem.WriteU16(c.S0 + (290u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + (290u), c.V0);
                mem.WriteU16(c.S0 + (288u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + (288u), c.V0);
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 and V0 both load the same word from 2148794368-4212.
            c.V1 = mem.ReadU32(c.V0 - 4212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
            c.V0 = mem.ReadU32(c.V0 - 4212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
            mem.WriteU16(c.S0 + (886u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + (886u), 0);
            mem.WriteU16(c.S0 + (884u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + (884u), 0);
            mem.WriteU16(c.S0 + (890u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + (890u), 0);
            mem.WriteU16(c.S0 + (888u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + (888u), 0);
            // The loaded value is stored unchanged at +908.
            mem.WriteU32(c.S0 + (908u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + (908u), c.V1);
            c.V1 = mem.ReadU32(c.S0 + (96u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + (96u), c.V1);
            uint t19 = c.V0;
            // The value minus 256 is stored at both +896 and +892; for example, 1000 becomes 744.
            c.V0 = c.V0 - 256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-256)), c.V0, t19);
            mem.WriteU32(c.S0 + (896u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (896u), c.V0);
            mem.WriteU32(c.S0 + (892u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (892u), c.V0);
            // The third call uses the entry at table offsets 88 and 92.
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + (88u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + (88u), c.A0);
            c.V0 = mem.ReadU32(c.V1 + (92u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + (92u), c.V0);
            uint t20 = c.S0;
            uint t21 = c.A0;
            c.A0 = t20 + t21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, t20, t21);
            c.RA = 2147729900u;
            Dispatcher.Call(c, m, c.V0);
            // A1 is the counter i for the first clearing loop.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            while (true)
            {
                // Polls pending interrupts once per pass, as the second loop also does.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint t22 = c.A1;
                // The counter is sign-extended from 16 bits on each pass, so it behaves as a
                // short.
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, t22);
                uint t23 = c.A1;
                c.A0 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 1, c.A0, t23);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                uint t24 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t24);
                uint t25 = c.V0;
                // (2i + i) << 3 gives 24*i, so V1 = object + 24i. For i = 2 the cleared halves are
                // at +164 and +168.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t25);
                uint t26 = c.V1;
                uint t27 = c.V0;
                c.V1 = t26 + t27;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t26, t27);
                uint t28 = c.V1;
                c.V1 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, t28);
                uint t29 = c.S0;
                uint t30 = c.V1;
                c.V1 = t29 + t30;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, t29, t30);
                uint t31 = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t31);
                uint t32 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t32);
                uint t33 = c.A0;
                // The test is on i+1 < 7. At i = 6 the loop breaks after clearing +116, and +120
                // is cleared after the loop. So both halves of all seven 24-byte entries (i =
                // 0..6) end up zero, the last at +260 and +264.
                c.A0 = (uint)((int)c.A0 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, unchecked((short)7), c.A0, t33);
                mem.WriteU16(c.V1 + (116u), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + (116u), 0);
                if (c.A0 == 0) break;
                mem.WriteU16(c.V1 + (120u), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + (120u), 0);
            }
            mem.WriteU16(c.V1 + (120u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + (120u), 0);
            // The counter restarts at 0 for the second loop, which clears four words.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint t34 = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, t34);
                uint t35 = c.V0;
                // Shifting left 16 then arithmetic right 14 sign-extends i and multiplies it by 4.
                // i = 3 gives object+12, so the word at +280 is cleared.
                c.V0 = (uint)((int)c.V0 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, t35);
                uint t36 = c.S0;
                uint t37 = c.V0;
                c.V0 = t36 + t37;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t36, t37);
                mem.WriteU32(c.V0 + (268u), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + (268u), 0);
                uint t38 = c.A1;
                c.V0 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 1, c.V0, t38);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                uint t39 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t39);
                uint t40 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t40);
                uint t41 = c.V0;
                // The loop continues while i+1 < 4, covering words +268 through +280.
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)4), c.V0, t41);
            } while (c.V0 != 0);
            // Reloads RA and S0 from the frame before releasing the 320 bytes, so the caller gets
            // back its own S0.
            c.RA = mem.ReadU32(c.SP + 316);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 316, c.RA);
            c.S0 = mem.ReadU32(c.SP + 312);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 312, c.S0);
            uint t42 = c.SP;
            c.SP = c.SP + (320u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)320), c.SP, t42);
        }
    }
}
