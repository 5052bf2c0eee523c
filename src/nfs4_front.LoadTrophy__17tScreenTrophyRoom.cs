using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static unsafe partial class nfs4_front 
    {
        /// <summary>
        /// Trampoline: extern LoadTrophy__17tScreenTrophyRoomP12tTourneyInfo11tTrophySizePc
        /// Size: 756 bytes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(711)]
        public static void LoadTrophy__17tScreenTrophyRoom(CpuContext c, IMemory m) {
            // A hook in slot 711 replaces the original completely; the original runs only when the
            // slot is empty.
            if (__HookSlots[711] is { } __Hook) {
                __Hook(c, m);
                return;
            }
            LoadTrophy__17tScreenTrophyRoom_Orig(c, m);

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Original: LoadTrophy__17tScreenTrophyRoomP12tTourneyInfo11tTrophySizePc
        /// Size: 756 bytes
        /// </summary>
        public static void LoadTrophy__17tScreenTrophyRoom_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            // Prologue
            uint oldSp;
            oldSp = c.SP;
            // The 40-byte frame holds S0, S1 and RA at 24..35 and the stacked fifth argument at
            // 16; bytes 0..15 stay free as the home area for a callee's four register arguments.
            c.SP = c.SP - 40;
            // PGXP mirrors each register write only while CPU tracking is on; byte loads below
            // invalidate the target register instead of tracking a value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, oldSp);
            ram.WriteU32(c.SP + 28, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1);
            // S1 keeps the screen pointer across both calls because it is callee-saved, which is
            // why its old value is saved first and restored in the epilogue.
            c.S1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            ram.WriteU32(c.SP + 32, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);
            ram.WriteU32(c.SP + 24, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0);
            
            // The word at +208 indexes halfword entries starting at +212, so index 3 reads the
            // entry at +218.
            c.V0 = ram.ReadU32(c.S1 + 208); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 208), c.V0);
            // EMIT: Sll { rd: V0, rt: V0, sa: 1_u8 }
            uint _sll_rt_val;
_sll_rt_val = c.V0;
c.V0 = c.V0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _sll_rt_val);
            
            // EMIT: Addu { rd: A1, rs: S1, rt: V0 }
            uint _addu_rs_val;
            uint _addu_rt_val;
            _addu_rs_val = c.S1;
            _addu_rt_val = c.V0;
c.A1 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, _addu_rs_val, _addu_rt_val);
            
            c.V1 = unchecked((uint)(short)ram.ReadU16(c.A1 + 212)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.A1 + 212), c.V1);
            
            // If the selected entry equals the byte recorded at +156, the lookup, the load and the
            // record are all skipped; only V0 is set on that path. The entry is compared as a
            // signed 16-bit value, so one outside 0..255 never matches the recorded byte.
            c.V0 = ram.ReadU8(c.S1 + 156); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            // EMIT: IfCondition { condition: BinaryOp { left: Var("V1"), op: Eq, right: Var("V0") }, branch_likely: false }
            if ((int)c.V1 == (int)c.V0) {
// EMIT: Lui { rt: V0, imm: 32882_u16 }
                c.V0 = 2148597760; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
            
            // EMIT: Lui { rt: V0, imm: 32882_u16 }
                        c.V0 = 2148597760; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            
            // EMIT: Lui { rt: A0, imm: 32882_u16 }
            c.A0 = 2148597760; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            
            // EMIT: Addiu { rt: A0, rs: A0, imm: 23952_i16 }
            uint _addiu_rs_val;
            _addiu_rs_val = c.A0;
c.A0 = c.A0 + unchecked((uint)((short)23952)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23952), c.A0, _addiu_rs_val);
            
            // EMIT: Lui { rt: S0, imm: 32769_u16 }
            c.S0 = 2147811328; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            
            // EMIT: Addiu { rt: S0, rs: S0, imm: 9460_i16 }
            _addiu_rs_val = c.S0;
// The name buffer address goes in S0 so it survives the lookup call and can be passed again to the
// load.
c.S0 = c.S0 + unchecked((uint)((short)9460)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)9460), c.S0, _addiu_rs_val);
            
            // EMIT: Move { rd: A3, rs: S0 }
            c.A3 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            
            // Row index into the 12-byte table at A2; as a byte load it is always 0..255.
            c.V1 = ram.ReadU8(c.V0 + 23002); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A2 = ram.ReadU32(c.A0 + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.A0 + 24), c.A2);
            // Only the low byte of the halfword entry compared above is used from here on.
            c.A1 = ram.ReadU8(c.A1 + 212); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            
            // EMIT: Sll { rd: V0, rt: V1, sa: 1_u8 }
_sll_rt_val = c.V1;
c.V0 = c.V1 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _sll_rt_val);
            
            // EMIT: Addu { rd: V0, rs: V0, rt: V1 }
            _addu_rs_val = c.V0;
            _addu_rt_val = c.V1;
c.V0 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _addu_rs_val, _addu_rt_val);
            
            // EMIT: Sll { rd: V0, rt: V0, sa: 2_u8 }
_sll_rt_val = c.V0;
c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _sll_rt_val);
            
            // EMIT: Addu { rd: V0, rs: A2, rt: V0 }
            _addu_rs_val = c.A2;
            _addu_rt_val = c.V0;
c.V0 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, _addu_rs_val, _addu_rt_val);
            
            // V0 is A2 + 12*row, so this reads the byte at offset 2 of the row; row 2 gives A2 +
            // 26.
            c.V1 = ram.ReadU8(c.V0 + 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            
            // EMIT: Li32 { reg: V0, value: 4294967295_u32 }
            c.V0 = 4294967295; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            // A fifth argument goes on the stack at SP+16 under the MIPS calling convention; here
            // it is -1.
            ram.WriteU32(c.SP + 16, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
            
            // EMIT: Addu { rd: V1, rs: V1, rt: A1 }
            _addu_rs_val = c.V1;
            _addu_rt_val = c.A1;
c.V1 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _addu_rs_val, _addu_rt_val);
            
            // EMIT: Sll { rd: A1, rt: V1, sa: 2_u8 }
_sll_rt_val = c.V1;
c.A1 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 2, c.A1, _sll_rt_val);
            
            // EMIT: Addu { rd: A1, rs: A1, rt: V1 }
            _addu_rs_val = c.A1;
            _addu_rt_val = c.V1;
c.A1 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, _addu_rs_val, _addu_rt_val);
            
            // EMIT: Sll { rd: A1, rt: A1, sa: 2_u8 }
_sll_rt_val = c.A1;
c.A1 = c.A1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _sll_rt_val);
            
            // EMIT: Addu { rd: A1, rs: A1, rt: V1 }
            _addu_rs_val = c.A1;
            _addu_rt_val = c.V1;
c.A1 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, _addu_rs_val, _addu_rt_val);
            
            // EMIT: Sll { rd: A1, rt: A1, sa: 2_u8 }
_sll_rt_val = c.A1;
c.A1 = c.A1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _sll_rt_val);
            
            // EMIT: Addiu { rt: A1, rs: A1, imm: 36_i16 }
            _addiu_rs_val = c.A1;
// A1 ends as A2 + 36 + 84*(byte + entry), built by shifts and adds as 4x, 5x, 20x, 21x, 84x. With
// byte 1 and entry 2 it is A2 + 288.
c.A1 = c.A1 + unchecked((uint)((short)36)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)36), c.A1, _addiu_rs_val);
            
            // EMIT: Addu { rd: A1, rs: A2, rt: A1 }
            _addu_rs_val = c.A2;
            _addu_rt_val = c.A1;
c.A1 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, _addu_rs_val, _addu_rt_val);
            
            // EMIT: Move { rd: A2, rs: Zero }
            c.A2 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            
            // EMIT: Li32 { reg: RA, value: 2147750824_u32 }
            c.RA = 2147750824; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            
// RA holds the guest return address of the original call so the guest state matches it.
GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
            
            // EMIT: Move { rd: A0, rs: S1 }
            c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            
            // EMIT: Move { rd: A1, rs: S0 }
            c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            
            // EMIT: Li32 { reg: RA, value: 2147750836_u32 }
            c.RA = 2147750836; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            
// The buffer filled by the name lookup is passed as the file name here.
AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            
            // The index is read again from memory because the registers that held it were
            // overwritten by the calls.
            c.V0 = ram.ReadU32(c.S1 + 208); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 208), c.V0);
            
            // EMIT: Sll { rd: V0, rt: V0, sa: 1_u8 }
_sll_rt_val = c.V0;
c.V0 = c.V0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _sll_rt_val);
            
            // EMIT: Addu { rd: V0, rs: S1, rt: V0 }
            _addu_rs_val = c.S1;
            _addu_rt_val = c.V0;
c.V0 = _addu_rs_val + _addu_rt_val; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, _addu_rs_val, _addu_rt_val);
            
            c.V0 = ram.ReadU8(c.V0 + 212); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            // Recording the entry here makes the next call with the same selection skip all work;
            // only the low byte of the entry is kept.
            ram.WriteU8(c.S1 + 156, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 156, c.V0);
            }
            
            // Epilogue
            c.RA = ram.ReadU32(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);
            c.S1 = ram.ReadU32(c.SP + 28); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1);
            c.S0 = ram.ReadU32(c.SP + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, oldSp);
            return;
        }

        /// <summary>
        /// Trampoline: extern GetShapeInfo__17tScreenTrophyInfoRsT1PPcT3Prc
        /// Size: 90 bytes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(712)]
        public static void GetShapeInfo__17tScreenTrophyInfoRsT1PPcT3(CpuContext c, IMemory m) {
            // A hook in slot 712 replaces the original completely; the original runs only when the
            // slot is empty.
            if (__HookSlots[712] is { } __Hook) {
                __Hook(c, m);
                return;
            }
            GetShapeInfo__17tScreenTrophyInfoRsT1PPcT3_Orig(c, m);

        }
        
    }
}
