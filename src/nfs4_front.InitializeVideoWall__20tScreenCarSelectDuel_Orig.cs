using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        /// <summary>
        /// Sets up the two video walls held inside this at +0x304 and +0x33C. This arrives in $a0,
        /// and every saved register is restored before the method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeVideoWall__20tScreenCarSelectDuel_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException
            // before any state changes.
            var rdram = (PSMemory)m;
            // 0x8003D518: addiu $sp, $sp, -0x38
            {
                var before = c.SP;
                // The 56-byte frame holds the fifth to seventh arguments for Initialize at 0x10 to
                // 0x18, and saves $s0 to $s4 and $ra at 0x20 to 0x34. The lowest 16 bytes are left
                // as the o32 home area for $a0 to $a3.
                c.SP = (c.SP - 56u);
                // Each PgxpCpu call mirrors the instruction only while Pgxp.CpuTracking is set.
                // The numbers are MIPS register indices, so 29 is $sp.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFFFFFC8), c.SP, before);
            }
            // 0x8003D51C: sw $s2, 0x28($sp)
            { rdram.WriteU32((c.SP+40u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP+40u), c.S2); }
            // 0x8003D520: addu $s2, $a0, $zero
            c.S2 = (c.A0);
            // This is kept in $s2 because $a0 is rebuilt for every call and callees may change it.
            // Every field offset below is relative to $s2.
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // 0x8003D524: sw $s1, 0x24($sp)
            { rdram.WriteU32((c.SP+36u), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP+36u), c.S1); }
            // 0x8003D528: addiu $s1, $s2, 0x304
            { var before = c.S2; c.S1 = ((c.S2 + 772u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)772), c.S1, before); }
            // 0x8003D52C: addu $a0, $s1, $zero
            c.A0 = (c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // 0x8003D530: addiu $a1, $s2, 0x124
            { var before = c.S2; c.A1 = ((c.S2 + 292u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)292), c.A1, before); }
            // 0x8003D534: sw $s4, 0x30($sp)
            { rdram.WriteU32((c.SP+48u), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP+48u), c.S4); }
            // 0x8003D538: addiu $s4, $zero, 0x5
            c.S4 = (5u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // 0x8003D53C: lui $v0, 0x8005
            c.V0 = (2147811328u);
            // lui fills the upper half: 0x8005 << 16 = 0x80050000 = 2147811328.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x8003D540: sw $s3, 0x2C($sp)
            { rdram.WriteU32((c.SP+44u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP+44u), c.S3); }
            // 0x8003D544: addiu $s3, $v0, 0x2428
            { var before = c.V0; c.S3 = ((c.V0 + 9256u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)9256), c.S3, before); }
            // 0x8003D548: sw $ra, 0x34($sp)
            { rdram.WriteU32((c.SP+52u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP+52u), c.RA); }
            // 0x8003D54C: sw $s0, 0x20($sp)
            { rdram.WriteU32((c.SP+32u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP+32u), c.S0); }
            // 0x8003D550: sw $s4, 0x10($sp)
            { rdram.WriteU32((c.SP+16u), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP+16u), c.S4); }
            // 0x8003D554: sw $s3, 0x14($sp)
            { rdram.WriteU32((c.SP+20u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP+20u), c.S3); }
            // 0x8003D558: sw $zero, 0x18($sp)
            { rdram.WriteU32((c.SP+24u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP+24u), 0u); }
            // 0x8003D55C: lw $a2, 0x28($s2)
            c.A2 = rdram.ReadU32((c.S2+40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S2+40u), c.A2);
            // 0x8003D560: jal Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss
            // 0x8003D564: addiu $a3, $zero, 0x0
            c.A3 = (0u);
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // $ra is set to the address after the delay slot (jal + 8), the value the jal would
            // load. Because calls overwrite it, $ra is saved at entry and reloaded before
            // returning.
            c.RA = 0x8003D568u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(c, m);
            // 0x8003D568: addu $a0, $s1, $zero
            c.A0 = (c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // 0x8003D56C: addiu $a1, $zero, 0xF9
            c.A1 = (249u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // 0x8003D570: addiu $a2, $zero, 0x10E
            c.A2 = (270u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // 0x8003D574: jal SetAvailableText__10tVideoWallsss
            // 0x8003D578: addiu $a3, $zero, 0x2D
            c.A3 = (45u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x8003D57Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetAvailableText__10tVideoWallsss(c, m);
            // 0x8003D57C: lh $v0, 0x3A($s2)
            c.V0 = rdram.ReadU16((c.S2+58u));
            // lh sign-extends while ReadU16 zero-extends. The two differ only in bits 16 to 31,
            // and the mask below keeps only bit 0, so the test comes out the same.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2+58u), c.V0);
            // 0x8003D584: andi $v0, $v0, 0x1
            { var before = c.V0; c.V0 = ((c.V0 & 1u)); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, before); }
            // 0x8003D588: beq $v0, $zero, 0x8003D5AC
            if (c.V0 == 0u)
            {
                // 0x8003D58C: addu $a0, $s1, $zero
                c.A0 = (c.S1);
                // The move of $s1 into $a0 sits in the branch delay slot, so it runs whether or
                // not the branch is taken. That is why it appears in both arms, and both arms must
                // keep it to give the same register state.
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                // 0x8003D58C: addu $a0, $s1, $zero
                c.A0 = (c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // 0x8003D590: addiu $a1, $zero, 0x6
                c.A1 = (6u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // 0x8003D594: jal func_80036BC0
                // 0x8003D598: addiu $a2, $zero, 0x0
                c.A2 = (0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x8003D59Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80036BC0(c, m);
                // 0x8003D59C: jal UpdateImages__10tVideoWall
                // 0x8003D5A0: addu $a0, $s1, $zero
                c.A0 = (c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8003D5A4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                UpdateImages__10tVideoWall(c, m);
                // 0x8003D5A4: addiu $v0, $zero, 0x1
                c.V0 = (1u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8003D5A8: sw $v0, 0x384($s2)
                { rdram.WriteU32((c.S2+900u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2+900u), c.V0); }
            }
            // 0x8003D5AC: addiu $s0, $s2, 0x33C
            { var before = c.S2; c.S0 = ((c.S2 + 828u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, unchecked((short)828), c.S0, before); }
            // 0x8003D5B0: addu $a0, $s0, $zero
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0x8003D5B4: addiu $a1, $s2, 0x214
            { var before = c.S2; c.A1 = ((c.S2 + 532u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)532), c.A1, before); }
            // 0x8003D5B8: sw $s4, 0x10($sp)
            { rdram.WriteU32((c.SP+16u), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP+16u), c.S4); }
            // 0x8003D5BC: sw $s3, 0x14($sp)
            { rdram.WriteU32((c.SP+20u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP+20u), c.S3); }
            // 0x8003D5C0: sw $zero, 0x18($sp)
            { rdram.WriteU32((c.SP+24u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP+24u), 0u); }
            // 0x8003D5C4: lw $a2, 0x3A8($s2)
            c.A2 = rdram.ReadU32((c.S2+936u));
            // Loads the word at this+0x3A8, the start of the shape information that Cleanup passes
            // to FreeShapes.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S2+936u), c.A2);
            // 0x8003D5C8: jal Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss
            // 0x8003D5CC: addiu $a3, $zero, 0x0
            c.A3 = (0u);
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x8003D5D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(c, m);
            // 0x8003D5D0: addu $a0, $s0, $zero
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0x8003D5D4: addiu $a1, $zero, 0xF9
            c.A1 = (249u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // 0x8003D5D8: addiu $a2, $zero, 0x10E
            c.A2 = (270u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // 0x8003D5DC: jal SetAvailableText__10tVideoWallsss
            // 0x8003D5E0: addiu $a3, $zero, 0x96
            c.A3 = (150u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x8003D5E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetAvailableText__10tVideoWallsss(c, m);
            // 0x8003D5E4: lh $v0, 0x3BA($s2)
            c.V0 = rdram.ReadU16((c.S2+954u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2+954u), c.V0);
            // 0x8003D5EC: andi $v0, $v0, 0x1
            { var before = c.V0; c.V0 = ((c.V0 & 1u)); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, before); }
            // 0x8003D5F0: beq $v0, $zero, 0x8003D614
            if (c.V0 == 0u)
            {
                // 0x8003D5F4: addiu $a1, $zero, 0x6
                c.A1 = (6u);
                // $a1 = 6 is a delay-slot instruction too, so it runs on both paths, like the $a0
                // move for the first wall.
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                // 0x8003D5F4: addiu $a1, $zero, 0x6
                c.A1 = (6u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // 0x8003D5F8: addu $a0, $s0, $zero
                c.A0 = (c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // 0x8003D5FC: jal func_80036BC0
                // 0x8003D600: addiu $a2, $zero, 0x69
                c.A2 = (105u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x8003D604u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80036BC0(c, m);
                // 0x8003D604: jal UpdateImages__10tVideoWall
                // 0x8003D608: addu $a0, $s0, $zero
                c.A0 = (c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8003D60Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                UpdateImages__10tVideoWall(c, m);
                // 0x8003D60C: addiu $v0, $zero, 0x1
                c.V0 = (1u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8003D610: sw $v0, 0x384($s2)
                { rdram.WriteU32((c.S2+900u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2+900u), c.V0); }
            }
            // 0x8003D614: lw $ra, 0x34($sp)
            c.RA = rdram.ReadU32((c.SP+52u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP+52u), c.RA);
            // 0x8003D618: lw $s4, 0x30($sp)
            c.S4 = rdram.ReadU32((c.SP+48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP+48u), c.S4);
            // 0x8003D61C: lw $s3, 0x2C($sp)
            c.S3 = rdram.ReadU32((c.SP+44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP+44u), c.S3);
            // 0x8003D620: lw $s2, 0x28($sp)
            c.S2 = rdram.ReadU32((c.SP+40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP+40u), c.S2);
            // 0x8003D624: lw $s1, 0x24($sp)
            c.S1 = rdram.ReadU32((c.SP+36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP+36u), c.S1);
            // 0x8003D628: lw $s0, 0x20($sp)
            c.S0 = rdram.ReadU32((c.SP+32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP+32u), c.S0);
            // 0x8003D62C: jr $ra
            // 0x8003D630: addiu $sp, $sp, 0x38
            {
                var before = c.SP;
                // The stack is released in the jr delay slot, so $sp is back at its entry value
                // when control returns.
                c.SP = (c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, before);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(661)]
        public static void Initialize__20tScreenCarSelectDuel(
            CpuContext c, IMemory m)
        {
            // A registered handler runs instead of the _Orig routine, not around it. To keep the
            // default behaviour, the handler must call Initialize__20tScreenCarSelectDuel_Orig
            // itself.
            var handler = __HookSlots[661];
            if (handler != null)
            {
                handler(c, m);
            }
            else
            {
                Initialize__20tScreenCarSelectDuel_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__20tScreenCarSelectDuel_Orig(CpuContext c, IMemory m)
        {
            var rdram = (PSMemory)m;
            // 0x8003D634: addiu $sp, $sp, -0x18
            {
                var before = c.SP;
                c.SP = (c.SP - 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFFFFFE8), c.SP, before);
            }
            // 0x8003D638: sw $s0, 0x10($sp)
            { rdram.WriteU32((c.SP+16u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP+16u), c.S0); }
            // 0x8003D63C: sw $ra, 0x14($sp)
            { rdram.WriteU32((c.SP+20u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP+20u), c.RA); }
            // 0x8003D640: jal Initialize__16tScreenCarSelect
            // 0x8003D644: addu $s0, $a0, $zero
            c.S0 = (c.A0);
            // This copy to $s0 sits in the delay slot, so it happens before the call; $s0 was
            // saved at entry so the value survives the call.
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x8003D648u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The base-class initialize runs first, so the zero stored at this+0x11C below
            // replaces whatever the base leaves there.
            Initialize__16tScreenCarSelect(c, m);
            // 0x8003D648: sh $zero, 0x11C($s0)
            rdram.WriteU16((c.S0+284u), (ushort)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0+284u), 0u);
            // 0x8003D64C: lw $ra, 0x14($sp)
            c.RA = rdram.ReadU32((c.SP+20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP+20u), c.RA);
            // 0x8003D650: lw $s0, 0x10($sp)
            c.S0 = rdram.ReadU32((c.SP+16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP+16u), c.S0);
            // 0x8003D654: lui $v0, 0x8005
            c.V0 = (2147811328u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x8003D658: sw $zero, 0x199C($v0)
            rdram.WriteU32((c.V0+6556u), 0u);
            // 0x80050000 + 0x199C = 0x8005199C. This is a global word, not a field of this, and it
            // is reset on every entry.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0+6556u), 0u);
            // 0x8003D65C: jr $ra
            // 0x8003D660: addiu $sp, $sp, 0x18
            {
                var before = c.SP;
                c.SP = (c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, before);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(662)]
        public static void Cleanup__20tScreenCarSelectDuel(
            CpuContext c, IMemory m)
        {
            // A non-null handler in slot 662 fully replaces the default cleanup, including the
            // FreeShapes call.
            var handler = __HookSlots[662];
            if (handler != null)
            {
                handler(c, m);
            }
            else
            {
                Cleanup__20tScreenCarSelectDuel_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__20tScreenCarSelectDuel_Orig(CpuContext c, IMemory m)
        {
            var rdram = (PSMemory)m;
            // 0x8003D664: addiu $sp, $sp, -0x18
            {
                var before = c.SP;
                c.SP = (c.SP - 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFFFFFE8), c.SP, before);
            }
            // 0x8003D668: sw $s0, 0x10($sp)
            { rdram.WriteU32((c.SP+16u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP+16u), c.S0); }
            // 0x8003D66C: addu $s0, $a0, $zero
            c.S0 = (c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // 0x8003D670: sw $ra, 0x14($sp)
            { rdram.WriteU32((c.SP+20u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP+20u), c.RA); }
            // 0x8003D674: jal FreeShapes__7tScreenR17tShapeInformation
            // 0x8003D678: addiu $a1, $s0, 0x3A8
            { var before = c.S0; c.A1 = ((c.S0 + 936u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)936), c.A1, before); }
            // Shapes at this+0x3A8 are freed before the base Cleanup runs. $a0 still holds this
            // from entry, since nothing here changes it before this call.
            c.RA = 0x8003D67Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FreeShapes__7tScreenR17tShapeInformation(c, m);
            // 0x8003D67C: jal Cleanup__16tScreenCarSelect
            // 0x8003D680: addu $a0, $s0, $zero
            c.A0 = (c.S0);
            // $a0 is reloaded from $s0 because FreeShapes may have changed it.
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8003D684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cleanup__16tScreenCarSelect(c, m);
            // 0x8003D684: lw $ra, 0x14($sp)
            c.RA = rdram.ReadU32((c.SP+20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP+20u), c.RA);
            // 0x8003D688: lw $s0, 0x10($sp)
            c.S0 = rdram.ReadU32((c.SP+16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP+16u), c.S0);
            // 0x8003D68C: jr $ra
            // 0x8003D690: addiu $sp, $sp, 0x18
            {
                var before = c.SP;
                c.SP = (c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, before);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(663)]
        public static void DrawVideoWall__20tScreenCarSelectDuels(
            CpuContext c, IMemory m)
        {
            // Slot 663 works the same way: a null entry falls back to the _Orig routine.
            var handler = __HookSlots[663];
            if (handler != null)
            {
                handler(c, m);
            }
            else
            {
                DrawVideoWall__20tScreenCarSelectDuels_Orig(c, m);
            }
        }
    }
}
