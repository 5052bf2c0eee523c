/*
 * Projects twelve fixed 3D points through the GTE, then builds eight 36-byte packets from them and
 * links each packet into a list through one slot of a table. The points come from eight-byte
 * entries starting at 0x80121138, and each screen result is saved in this method's own 56-byte
 * stack frame, so later index lookups read that frame. The loop walks three halfword index tables
 * backwards, picks saved points by index and writes them into a packet, along with a word read
 * through the first argument and a word read from GP+0x131C. Packets are carved from the cursor
 * stored at 0x1F800004, and all eight are linked into the table slot chosen by the second
 * argument. Each emulated instruction is followed by a PGXP call that mirrors it when CPU tracking
 * is enabled.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Flare_Spikes__FPli_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, because every read and
        // write below uses PSMemory's accessors.
        var b = (PSMemory)m;
        // The old SP is kept only so the PGXP tracker can record the adjustment. The 56 bytes
        // reserved here are released by the matching add at the end.
        uint _old_sp = c.SP;
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, _old_sp); }
        // A0 and A1 are reused inside the loop as the packet pointer and the slot address, so
        // their incoming values are parked in T5 and T6 first.
        c.T5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(13, 4, c.T5); }
        c.T6 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 5, c.T6); }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1138 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1138u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1138u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            // The Lwc2 and Swc2 tracker calls are made even when Pgxp.CpuTracking is off, unlike
            // the integer operations around them.
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        // Rtps projects the vector just loaded into registers 0 and 1. Register 14 is read right
        // after it, so no other GTE command may come in between.
        Gte.Rtps(12, false);
        /* swc2  $14, 0x0($sp) */
        { 
            // Point 0 goes to SP+0. Later lookups turn a table index k into SP+4k, so this slot
            // order is what the index tables expect.
            var _v = Gte.Read(14); b.WriteU32((c.SP + 0x0u), _v);
            PgxpCpu.Swc2(14, c.SP + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1140 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1140u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1140u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x4 */
        c.V0 = (uint)(c.SP + 0x4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x4u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1148 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1148u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1148u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x8 */
        c.V0 = (uint)(c.SP + 0x8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x8u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1150 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1150u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1150u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0xC */
        c.V0 = (uint)(c.SP + 0xCu);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0xCu)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1158 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1158u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1158u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x10 */
        c.V0 = (uint)(c.SP + 0x10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x10u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1160 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1160u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x14 */
        c.V0 = (uint)(c.SP + 0x14u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x14u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1168 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1168u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1168u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x18 */
        c.V0 = (uint)(c.SP + 0x18u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x18u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1170 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1170u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1170u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x1C */
        c.V0 = (uint)(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x1Cu)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1178 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1178u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1178u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x20 */
        c.V0 = (uint)(c.SP + 0x20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x20u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1180 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1180u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1180u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x24 */
        c.V0 = (uint)(c.SP + 0x24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x24u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1188 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1188u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1188u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x28 */
        c.V0 = (uint)(c.SP + 0x28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x28u)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* lui   $t7, 0x8012 */
        c.T7 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        /* addiu $t7, $t7, 0x1190 */
        { 
            var _s = c.T7; c.T7 = (c.T7 + 0x1190u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, unchecked((short)(0x1190u)), c.T7, _s); }
         }
        /* lwc2  $0, 0x0($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x0u)); Gte.Write(0, _v);
            PgxpCpu.Lwc2(0, c.T7 + 0x0u, _v);
         }
        /* lwc2  $1, 0x4($t7) */
        { 
            var _v = b.ReadU32((c.T7 + 0x4u)); Gte.Write(1, _v);
            PgxpCpu.Lwc2(1, c.T7 + 0x4u, _v);
         }
        Gte.Rtps(12, false);
        /* addiu $v0, $sp, 0x2C */
        c.V0 = (uint)(c.SP + 0x2Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x2Cu)), c.V0, c.SP); }
        /* swc2  $14, 0x0($v0) */
        { 
            var _v = Gte.Read(14); b.WriteU32((c.V0 + 0x0u), _v);
            PgxpCpu.Swc2(14, c.V0 + 0x0u, _v);
         }
        /* addiu $t2, $zero, 0x8 */
        c.T2 = (uint)(c.R0 + 0x8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, (uint)(c.R0 + 0x8u)); }
        /* lui   $t3, 0x1F80 */
        c.T3 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
        /* ori   $t3, $t3, 0x4 */
        { 
            var _s = c.T3; c.T3 = c.T3 | 0x4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(11, 11, unchecked((ushort)(0x4u)), c.T3, _s); }
         }
        /* lui   $t1, 0xFF */
        c.T1 = 0xFF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        /* ori   $t1, $t1, 0xFFFF */
        { 
            var _s = c.T1; c.T1 = c.T1 | 0xFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, unchecked((ushort)(0xFFFFu)), c.T1, _s); }
         }
        /* lui   $t4, 0xFF00 */
        c.T4 = 0xFF000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
        /* lui   $v0, 0x8012 */
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        /* addiu $v0, $v0, 0x10E0 */
        { 
            var _s = c.V0; c.V0 = (c.V0 + 0x10E0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x10E0u)), c.V0, _s); }
         }
        /* addiu $t0, $v0, 0x10 */
        c.T0 = (uint)(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, unchecked((short)(0x10u)), c.T0, c.V0); }
        /* lui   $v0, 0x8012 */
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        /* addiu $v0, $v0, 0x10F0 */
        { 
            var _s = c.V0; c.V0 = (c.V0 + 0x10F0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x10F0u)), c.V0, _s); }
         }
        /* addiu $a3, $v0, 0x10 */
        c.A3 = (uint)(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)(0x10u)), c.A3, c.V0); }
        /* lui   $v0, 0x8012 */
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        /* addiu $v0, $v0, 0x10D0 */
        { 
            var _s = c.V0; c.V0 = (c.V0 + 0x10D0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x10D0u)), c.V0, _s); }
         }
        /* addiu $a2, $v0, 0x10 */
        c.A2 = (uint)(c.V0 + 0x10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)(0x10u)), c.A2, c.V0); }
        while (true) {
            // Polling once per pass gives pending interrupts a chance to be serviced while the
            // packets are being built.
            Interrupts.Poll(c, m);
            /* addiu $t0, $t0, -0x2 */
            {
                var _t = c.T0;
                // Each pointer steps back by one halfword before the exit test, so on exit T0 and
                // A3 have moved nine times: T0 ends at 0x801210DE and A3 at 0x801210EE.
                c.T0 = (c.T0 - 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(0xFFFEu)), c.T0, _t); }
            }
            /* addiu $a3, $a3, -0x2 */
            {
                var _t = c.A3;
                c.A3 = (c.A3 - 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)(0xFFFEu)), c.A3, _t); }
            }
            /* addiu $t2, $t2, -0x1 */
            {
                var _t = c.T2;
                c.T2 = (c.T2 - 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, unchecked((short)(0xFFFFu)), c.T2, _t); }
            }
            /* addiu $v0, $zero, -0x1 */
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V0 is set to 0xFFFFFFFF just before this comparison, so the loop leaves when T2
            // wraps below zero.
            if (c.T2 == c.V0) {
                /* addiu $a2, $a2, -0x2 */
                {
                    // A2 is decremented on both paths, so it ends at 0x801210CE after exit,
                    // matching the other two pointers' nine steps.
                    var _t = c.A2;
                    c.A2 = (c.A2 - 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)(0xFFFEu)), c.A2, _t); }
                }
                break;
            }
            /* addiu $a2, $a2, -0x2 */
            {
                var _t = c.A2;
                c.A2 = (c.A2 - 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)(0xFFFEu)), c.A2, _t); }
            }
            /* sll   $a1, $t6, 2 */
            c.A1 = c.T6 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 14, 2, c.A1, c.T6); }
            /* lui   $v0, 0x1F80 */
            c.V0 = 0x1F800000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            /* lw    $v0, 0x0($v0) */
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            /* lw    $a0, 0x0($t3) */
            c.A0 = b.ReadU32(c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T3, c.A0); }
            /* addu  $a1, $a1, $v0 */
            { 
                var _s0 = c.A1; var _s1 = c.V0; c.A1 = (c.A1 + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, _s0, _s1); }
             }
            /* lw    $v1, 0x0($a0) */
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            /* lw    $v0, 0x0($a1) */
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            /* and   $v1, $v1, $t4 */
            { 
                var _s0 = c.V1; var _s1 = c.T4; c.V1 = (c.V1 & c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 12, c.V1, _s0, _s1); }
             }
            /* and   $v0, $v0, $t1 */
            { 
                var _s0 = c.V0; var _s1 = c.T1; c.V0 = (c.V0 & c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, _s0, _s1); }
             }
            /* or    $v1, $v1, $v0 */
            { 
                var _s0 = c.V1; var _s1 = c.V0; c.V1 = (c.V1 | c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _s0, _s1); }
             }
            /* sw    $v1, 0x0($a0) */
            b.WriteU32((c.A0 + 0x0u), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
            /* lw    $v1, 0x0($a1) */
            c.V1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            /* addiu $v0, $a0, 0x24 */
            c.V0 = (uint)(c.A0 + 0x24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)(0x24u)), c.V0, c.A0); }
            /* sw    $v0, 0x0($t3) */
            b.WriteU32((c.T3 + 0x0u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T3, c.V0); }
            /* and   $v0, $a0, $t1 */
            { 
                var _s0 = c.A0; var _s1 = c.T1; c.V0 = (c.A0 & c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 9, c.V0, _s0, _s1); }
             }
            /* and   $v1, $v1, $t4 */
            { 
                var _s0 = c.V1; var _s1 = c.T4; c.V1 = (c.V1 & c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 12, c.V1, _s0, _s1); }
             }
            /* or    $v1, $v1, $v0 */
            { 
                var _s0 = c.V1; var _s1 = c.V0; c.V1 = (c.V1 | c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _s0, _s1); }
             }
            /* lui   $v0, 0x3A00 */
            c.V0 = 0x3A000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            /* sw    $v1, 0x0($a1) */
            b.WriteU32((c.A1 + 0x0u), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
            /* sw    $v0, 0x4($a0) */
            b.WriteU32((c.A0 + 0x4u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x4u, c.V0); }
            /* lw    $v1, 0x131C($gp) */
            c.V1 = b.ReadU32((c.GP + 0x131Cu));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 0x131Cu, c.V1); }
            /* addiu $v0, $zero, 0x8 */
            c.V0 = (uint)(c.R0 + 0x8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (uint)(c.R0 + 0x8u)); }
            /* sw    $zero, 0x14($a0) */
            b.WriteU32((c.A0 + 0x14u), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 0x14u, 0u); }
            /* sw    $zero, 0x1C($a0) */
            b.WriteU32((c.A0 + 0x1Cu), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 0x1Cu, 0u); }
            /* sb    $v0, 0x3($a0) */
            b.WriteU8((c.A0 + 0x3u), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0); }
            /* sw    $v1, 0xC($a0) */
            b.WriteU32((c.A0 + 0xCu), c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 0xCu, c.V1); }
            /* lh    $v0, 0x0($a2) */
            c.V0 = (uint)(short)b.ReadU16((c.A2 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2, c.V0); }
            /* sll   $v0, $v0, 2 */
            { 
                var _s = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
             }
            /* addu  $v0, $sp, $v0 */
            { 
                var _s0 = c.SP; var _s1 = c.V0; c.V0 = (uint)(c.SP + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, _s0, _s1); }
             }
            /* lw    $v0, 0x0($v0) */
            c.V0 = b.ReadU32((c.V0 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            /* sw    $v0, 0x8($a0) */
            b.WriteU32((c.A0 + 0x8u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x8u, c.V0); }
            /* lw    $v0, 0x0($t5) */
            c.V0 = b.ReadU32((c.T5 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T5, c.V0); }
            /* sw    $v0, 0x10($a0) */
            b.WriteU32((c.A0 + 0x10u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x10u, c.V0); }
            /* lh    $v0, 0x0($a3) */
            c.V0 = (uint)(short)b.ReadU16((c.A3 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }
            /* sll   $v0, $v0, 2 */
            { 
                var _s = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
             }
            /* addu  $v0, $sp, $v0 */
            { 
                var _s0 = c.SP; var _s1 = c.V0; c.V0 = (uint)(c.SP + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, _s0, _s1); }
             }
            /* lw    $v0, 0x0($v0) */
            c.V0 = b.ReadU32((c.V0 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            /* sw    $v0, 0x18($a0) */
            b.WriteU32((c.A0 + 0x18u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x18u, c.V0); }
            /* lh    $v0, 0x0($t0) */
            c.V0 = (uint)(short)b.ReadU16((c.T0 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0, c.V0); }
            /* sll   $v0, $v0, 2 */
            { 
                var _s = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
             }
            /* addu  $v0, $sp, $v0 */
            { 
                var _s0 = c.SP; var _s1 = c.V0; c.V0 = (uint)(c.SP + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, _s0, _s1); }
             }
            /* lw    $v0, 0x0($v0) */
            c.V0 = b.ReadU32((c.V0 + 0x0u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            /* sw    $v0, 0x20($a0) */
            b.WriteU32((c.A0 + 0x20u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x20u, c.V0); }
        }
        /* addiu $sp, $sp, 0x38 */
        {
            // Adding 0x38 releases exactly the 56 bytes reserved at entry, so the saved points at
            // SP+0 to SP+0x2C are no longer owned by this method.
            var _t = c.SP;
            c.SP = (uint)(c.SP + 0x38u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x38u)), c.SP, _t); }
        }
    }
}
