/*
 * Car-manager operations that take their arguments from CpuContext registers (A0 as the manager
 * base, A1 and A2 as further arguments) and read or write guest memory through PSMemory. Per-car
 * flag bytes live at manager+index+520 and manager+index+568. SetCarAvailable and SetCarViewable
 * each write one of these flags and may set the other to 1. SetClassViewable walks the 204-byte
 * records listed at manager+4 and sets the +568 flag by class. GetStockCar copies one record into
 * a caller buffer and stamps flags into it, or passes an out-of-range index on to GetGarageCar;
 * the hook-slot entry points run an installed delegate instead of the _Orig body when one is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Stores the low byte of A2 as the +520 flag of car A1 under manager A0, and a nonzero A2
        /// also sets the +568 flag to 1. A0 is left holding manager+index, so the caller sees A0
        /// changed. Example: A0=0x80100000, A1=3, A2=1 writes 1 at 0x8010020B and at 0x8010023B.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCarAvailable__11tCarManager10tCarModelsb_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint ___temp = c.A0;
            uint ___temp_2 = c.A1;
            c.A0 = ___temp + ___temp_2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 5,  c.A0, ___temp, ___temp_2);
            }
            // The branch tests all 32 bits of A2, but the stores keep only its low byte. So
            // A2=0x100 takes the else path, writes 0 at +520 and still sets +568 to 1.
            if (((int)c.A2) == 0) {
                mem.WriteU8(c.A0 + ((uint)((int)520)), (byte)(c.A2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + ((uint)((int)520)), c.A2);
                }
            }
            else {
                mem.WriteU8(c.A0 + ((uint)((int)520)), (byte)(c.A2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + ((uint)((int)520)), c.A2);
                }
                // V0 becomes 1 only on this path; on the zero path V0 keeps whatever value it had
                // on entry.
                c.V0 = unchecked ((uint)(int)1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2,  c.V0);
                }
                mem.WriteU8(c.A0 + ((uint)((int)568)), (byte)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + ((uint)((int)568)), c.V0);
                }
            }
        }

        /// <summary>
        /// Runs the delegate in hook slot 48 in place of the _Orig body when one is installed;
        /// otherwise it calls the _Orig body with the same registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(48)]
        public static void SetClassViewable__11tCarManager13tCarClassTypeb(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[48];
            if (__s != null) { __s(c, m); return; }
            SetClassViewable__11tCarManager13tCarClassTypeb_Orig(c, m);
        }

        /// <summary>
        /// Writes the low byte of A2 as the +568 flag of every car record whose class byte
        /// (record+2) equals A1. The record count is the word at A0, and the records sit 204 bytes
        /// apart from the pointer stored at A0+4. A3 counts records, and T0 holds the byte offset
        /// of the current record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetClassViewable__11tCarManager13tCarClassTypeb_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            // With a zero count the loop is skipped and only A3 is cleared; T0 is not touched.
            if (c.V0 == 0)
            {
                c.A3 = unchecked ((uint)(int)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7,  0, c.A3);
                }
                return;
            }
            c.A3 = unchecked ((uint)(int)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7,  0, c.A3);
            }
            c.T0 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(8, 7, c.T0);
            }
            while (true)
            {
                // Polls pending interrupts at the top of each pass over a record.
                Interrupts.Poll(c, m);
                // The records pointer is reloaded on every pass and T0 is added to it, so record i
                // is read at [A0+4]+204*i.
                c.V0 = mem.ReadU32(c.A0 + ((uint)((int)4)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 + ((uint)((int)4)), c.V0);
                }
                {
                    var ___temp = c.T0;
                    var ___temp_2 = c.V0;
                    c.V0 = ___temp + ___temp_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 8, 2,  c.V0, ___temp, ___temp_2);
                    }
                }
                // Byte 0 of the record is read sign-extended and is used as the car index into the
                // manager's flag bytes at A0+index+568.
                c.V1 = unchecked((uint)(int)(sbyte)mem.ReadU8(c.V0 + ((uint)((int)0))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // A negative index skips the class test and writes 0 at A0+568 plus that signed
                // value; for example, -1 writes at A0+567.
                if (unchecked((int)c.V1) >= 0)
                {
                    c.V0 = mem.ReadU8(c.V0 + ((uint)((int)2)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // The class byte is compared with all of A1, so an A1 above 0xFF never
                    // matches. On a mismatch only V0 is updated and no flag changes.
                    if (c.V0 != c.A1)
                    {
                        var ___temp = c.A0;
                        var ___temp_2 = c.V1;
                        c.V0 = ___temp + ___temp_2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 4, 3,  c.V0, ___temp, ___temp_2);
                        }
                    }
                    else
                    {
                        {
                            var ___temp = c.A0;
                            var ___temp_2 = c.V1;
                            c.V0 = ___temp + ___temp_2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 4, 3,  c.V0, ___temp, ___temp_2);
                            }
                        }
                        mem.WriteU8(c.V0 + ((uint)((int)568)), (byte)(c.A2));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0 + ((uint)((int)568)), c.A2);
                        }
                    }
                }
                else
                {
                    {
                        var ___temp = c.A0;
                        var ___temp_2 = c.V1;
                        c.V0 = ___temp + ___temp_2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 4, 3,  c.V0, ___temp, ___temp_2);
                        }
                    }
                    mem.WriteU8(c.V0 + ((uint)((int)568)), (byte)(unchecked ((uint)(int)0)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 + ((uint)((int)568)), 0u);
                    }
                }
                // The count is reread from A0 on each pass rather than kept in a register.
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0, c.V0);
                }
                {
                    var ___temp = c.A3;
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 7, unchecked((short)1),  c.A3, ___temp);
                    }
                }
                {
                    var ___temp = c.A3;
                    var ___temp_2 = c.V0;
                    // This is an unsigned compare, so looping continues while A3 < count. Example:
                    // a count of 3 visits offsets 0, 204 and 408 and exits with A3=3.
                    c.V0 = (___temp < ___temp_2) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 7, 2,  c.V0, ___temp, ___temp_2);
                    }
                }
                if (c.V0 == 0u) break;
                {
                    var ___temp = c.T0;
                    c.T0 = c.T0 + unchecked((uint)(int)204);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(8, 8, unchecked((short)204),  c.T0, ___temp);
                    }
                }
            }
            {
                // After the exit T0 is bumped once more, so a count of 3 leaves T0 at 612. Only
                // the register changes here.
                var ___temp = c.T0;
                c.T0 = c.T0 + unchecked((uint)(int)204);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, unchecked((short)204),  c.T0, ___temp);
                }
            }
        }

        /// <summary>
        /// Runs the delegate in hook slot 49 when one is installed; otherwise it calls
        /// SetCarViewable__11tCarManager10tCarModelsb_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(49)]
        public static void SetCarViewable__11tCarManager10tCarModelsb(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[49];
            if (__s != null) { __s(c, m); return; }
            SetCarViewable__11tCarManager10tCarModelsb_Orig(c, m);
        }

        /// <summary>
        /// Mirror of SetCarAvailable: it stores the low byte of A2 at manager+index+568, and when
        /// A2 is zero it also sets the +520 byte to 1. A0 is left as A0+A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCarViewable__11tCarManager10tCarModelsb_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint ___temp = c.A0;
            uint ___temp_2 = c.A1;
            c.A0 = ___temp + ___temp_2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 5,  c.A0, ___temp, ___temp_2);
            }
            // The test reads all 32 bits of A2, so only A2 equal to 0 takes the path that sets
            // +520.
            if (((int)c.A2) != 0) {
                mem.WriteU8(c.A0 + ((uint)((int)568)), (byte)(c.A2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + ((uint)((int)568)), c.A2);
                }
            }
            else {
                mem.WriteU8(c.A0 + ((uint)((int)568)), (byte)(c.A2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + ((uint)((int)568)), c.A2);
                }
                c.V0 = unchecked ((uint)(int)1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2,  c.V0);
                }
                mem.WriteU8(c.A0 + ((uint)((int)520)), (byte)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + ((uint)((int)520)), c.V0);
                }
            }
        }

        /// <summary>
        /// Runs the delegate in hook slot 50 when one is installed; otherwise it calls
        /// GetStockCar__11tCarManagersR8tCarInfo_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(50)]
        public static void GetStockCar__11tCarManagersR8tCarInfo(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[50];
            if (__s != null) { __s(c, m); return; }
            GetStockCar__11tCarManagersR8tCarInfo_Orig(c, m);
        }

        /// <summary>
        /// Fills the caller's buffer at A2 for the car whose index is the low 16 bits of A1, under
        /// manager A0. S0, S1, S2 and RA are saved in a 32-byte stack frame while this method keeps
        /// the buffer, the manager and the raw A1 in them. They are restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetStockCar__11tCarManagersR8tCarInfo_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                uint ___temp = c.SP;
                c.SP = c.SP - unchecked((uint)(int)32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, unchecked((short)-32),  c.SP, ___temp);
                }
            }
            mem.WriteU32(c.SP + ((uint)((int)20)), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + ((uint)((int)20)), c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17,  4, c.S1);
            }
            mem.WriteU32(c.SP + ((uint)((int)16)), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + ((uint)((int)16)), c.S0);
            }
            mem.WriteU32(c.SP + ((uint)((int)24)), c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + ((uint)((int)24)), c.S2);
            }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18,  5, c.S2);
            }
            {
                var ___temp = c.A1;
                // Shifting left by 16 and then arithmetically right by 16 sign-extends the low
                // half of A1: 0x0002 becomes 2 and 0xFFFF becomes 0xFFFFFFFF.
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 16,  c.A1, ___temp);
                }
            }
            mem.WriteU32(c.SP + ((uint)((int)28)), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + ((uint)((int)28)), c.RA);
            }
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1, c.V0);
            }
            {
                var ___temp = c.A1;
                c.V1 = unchecked ((uint)(((int)c.A1) >> ((int)16)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 5, 16,  c.V1, ___temp);
                }
            }
            {
                var ___temp = c.V1;
                var ___temp_2 = c.V0;
                // This is an unsigned compare against the record count at [A0]. A negative index
                // becomes a huge value and fails the same way as one at or past the count, and
                // either case takes the garage path.
                c.V0 = (___temp < ___temp_2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 3, 2,  c.V0, ___temp, ___temp_2);
                }
            }
            if (c.V0 != 0u)
            {
                c.S0 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16,  6, c.S0);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5,  16, c.A1);
                }
                // blockmove is called with the record address in A0, the buffer in A1 and the
                // record size 204 in A2.
                c.A2 = unchecked ((uint)(int)204);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6,  c.A2);
                }
                {
                    var ___temp = c.V1;
                    // These shifts and adds compute index*204 without a multiply: first 3i, then
                    // 3i+48i=51i, then 51i*4. Example: i=2 gives 6, then 102, then 408.
                    c.A0 = c.V1 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 3, 1,  c.A0, ___temp);
                    }
                }
                {
                    var ___temp = c.A0;
                    var ___temp_2 = c.V1;
                    c.A0 = ___temp + ___temp_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 3,  c.A0, ___temp, ___temp_2);
                    }
                }
                {
                    var ___temp = c.A0;
                    c.V0 = c.A0 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 4, 4,  c.V0, ___temp);
                    }
                }
                {
                    var ___temp = c.A0;
                    var ___temp_2 = c.V0;
                    c.A0 = ___temp + ___temp_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 2,  c.A0, ___temp, ___temp_2);
                    }
                }
                c.V0 = mem.ReadU32(c.S1 + ((uint)((int)4)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + ((uint)((int)4)), c.V0);
                }
                {
                    var ___temp = c.A0;
                    c.A0 = c.A0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 4, 2,  c.A0, ___temp);
                    }
                }
                {
                    var ___temp = c.V0;
                    var ___temp_2 = c.A0;
                    c.A0 = ___temp + ___temp_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 2, 4,  c.A0, ___temp, ___temp_2);
                    }
                }
                // RA is loaded with a fixed value before the call, as on the garage path. The RA
                // saved at entry is reloaded at the end.
                c.RA = unchecked((uint)(int)2147577928);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,  c.RA);
                }
                nfs4_nfs4.blockmove(c, m);
                // The car index is taken from byte 0 of the buffer after blockmove returns, not
                // from A1. It is read again before the +568 lookup.
                c.V0 = unchecked((uint)(int)(sbyte)mem.ReadU8(c.S0 + ((uint)((int)0))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                {
                    var ___temp = c.S1;
                    var ___temp_2 = c.V0;
                    c.V0 = ___temp + ___temp_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 17, 2,  c.V0, ___temp, ___temp_2);
                    }
                }
                c.V1 = mem.ReadU8(c.V0 + ((uint)((int)520)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = unchecked((uint)(int)(sbyte)mem.ReadU8(c.S0 + ((uint)((int)0))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                {
                    var ___temp = c.S1;
                    var ___temp_2 = c.V0;
                    c.V0 = ___temp + ___temp_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 17, 2,  c.V0, ___temp, ___temp_2);
                    }
                }
                // Byte 7 of the buffer receives the manager's +520 flag for that car and byte 198
                // receives its +568 flag; bytes 196 and 199 are cleared.
                mem.WriteU8(c.S0 + ((uint)((int)7)), (byte)(c.V1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + ((uint)((int)7)), c.V1);
                }
                c.V0 = mem.ReadU8(c.V0 + ((uint)((int)568)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.S0 + ((uint)((int)196)), (byte)(unchecked ((uint)(int)0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + ((uint)((int)196)), 0u);
                }
                mem.WriteU8(c.S0 + ((uint)((int)199)), (byte)(unchecked ((uint)(int)0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + ((uint)((int)199)), 0u);
                }
                mem.WriteU8(c.S0 + ((uint)((int)198)), (byte)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + ((uint)((int)198)), c.V0);
                }
                // Byte 200 gets the low byte of the caller's raw A1, which was kept in S2 since
                // entry.
                mem.WriteU8(c.S0 + ((uint)((int)200)), (byte)(c.S2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + ((uint)((int)200)), c.S2);
                }
            }
            else
            {
                c.S0 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16,  6, c.S0);
                }
                // The garage path passes the manager in A0 unchanged, the sign-extended index in
                // A1, the buffer still in A2, and 0 in A3.
                c.A1 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5,  3, c.A1);
                }
                c.A3 = unchecked ((uint)(int)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7,  0, c.A3);
                }
                c.RA = unchecked((uint)(int)2147577880);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,  c.RA);
                }
                GetGarageCar__11tCarManagersR8tCarInfos(c, m);
                // Byte 200 is stamped with the low byte of the raw A1 on both paths. Here it is
                // written through S0 after GetGarageCar returns.
                mem.WriteU8(c.S0 + ((uint)((int)200)), (byte)(c.S2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + ((uint)((int)200)), c.S2);
                }
            }
            // Reloads the saved RA, S2, S1 and S0 and pops the 32-byte frame, leaving SP as it was
            // on entry.
            c.RA = mem.ReadU32(c.SP + ((uint)((int)28)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + ((uint)((int)28)), c.RA);
            }
            c.S2 = mem.ReadU32(c.SP + ((uint)((int)24)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + ((uint)((int)24)), c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + ((uint)((int)20)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + ((uint)((int)20)), c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + ((uint)((int)16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + ((uint)((int)16)), c.S0);
            }
            {
                var ___temp = c.SP;
                c.SP = c.SP + unchecked((uint)(int)32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, unchecked((short)32),  c.SP, ___temp);
                }
            }
        }

        /// <summary>
        /// Runs the delegate in hook slot 51 when one is installed; otherwise it calls
        /// GetGarageCar__11tCarManagersR8tCarInfos_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(51)]
        public static void GetGarageCar__11tCarManagersR8tCarInfos(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[51];
            if (__s != null) { __s(c, m); return; }
            GetGarageCar__11tCarManagersR8tCarInfos_Orig(c, m);
        }

    }
}
