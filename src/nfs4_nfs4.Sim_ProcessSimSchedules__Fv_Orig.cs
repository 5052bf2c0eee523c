/*
 * Runs one pass of the simulation schedules: it first decides whether the start has been reached,
 * then runs the schedule groups pointed to by a record at 0x80120000-3228, and advances that
 * record's counter at offset 4. The start check reads flag bit 0x200 at offset 608 of one or two
 * objects pointed to from 0x80110000+3340. Which objects are checked depends on the words at
 * 0x80110000+17572 and 0x80140000-9484. While the record's start word at offset 0 stays 0, a byte
 * counter at 0x80140000-9936 drives AudioCmn_GetAsyncSfx and AudioCmn_PlaySound against a
 * threshold table until that word is set. The counter's low bit then splits the work: even counts
 * run the clearing calls and the schedule at offset 16, every count runs the schedule at offset
 * 12, and odd counts run AIHigh_Execute and the schedule at offset 20, each section bracketed by
 * SetSp calls. All state lives in the CpuContext registers and guest memory, and S0, S1 and RA are
 * saved on a 40-byte frame and restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes every input from c and guest memory and returns nothing; its results are the memory
    /// writes it makes and the register values it leaves in c.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sim_ProcessSimSchedules__Fv_Orig(CpuContext c, IMemory m)
    {
        // b is the same memory object cast to PSMemory for the typed ReadU32, WriteU32, ReadU8 and
        // WriteU8 accessors; the cast throws InvalidCastException if m is a different IMemory
        // implementation.
        var b = (PSMemory)m;
        // _tSP keeps the pre-frame SP only for the tracking call below; _t plays the same role
        // later, holding a register's old value for the tracker after the register is overwritten.
        uint _tSP = c.SP;
        uint _t;
        // checkFlags selects whether the 0x200 flag bits are examined at all; forceStart is set
        // only by that check, and when set it skips the byte-counter sound section and marks the
        // start at once.
        bool checkFlags = true;
        bool forceStart = false;
        // The frame is 40 bytes. Offset 16 carries the fifth argument of AudioCmn_PlaySound, and
        // offsets 24, 28 and 32 keep S0, S1 and RA so they can be restored at the end.
        c.SP = (c.SP - 40);
        // Tracking calls follow each step only when Pgxp.CpuTracking is set. Their numeric
        // operands are MIPS register numbers, for example 29 for SP, 2 for V0 and 31 for RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _tSP);
        /* lui $v0,0x8011 */
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80110000);
        /* lw $v1,17572($v0) */
        c.V1 = b.ReadU32((c.V0 + 17572));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
        /* li $v0,1 */
        c.V0 = 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        /* sw $ra,32($sp) */
        b.WriteU32((c.SP + 32), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        /* sw $s1,28($sp) */
        b.WriteU32((c.SP + 28), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        /* sw $s0,24($sp) */
        b.WriteU32((c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // Example: a word of 5 fails the test against 1, then checkFlags = (5 == 5) = true. A word
        // of 3 gives false, and control goes straight to the start word test with V0 = 0x80120000.
        if (c.V1 != c.V0)
        {
            /* li $v0,5 */
            c.V0 = 0x00000005;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            checkFlags = c.V1 == c.V0;
            /* lui $v0,0x8012 */
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
        }

        if (checkFlags)
        {
            /* lui $v1,0x8011 */
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80110000);
            /* lw $v0,3340($v1) */
            c.V0 = b.ReadU32((c.V1 + 3340));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340, c.V0);
            /* lw $v0,608($v0) */
            c.V0 = b.ReadU32((c.V0 + 608));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
            /* and $v0,$v0,0x200 */
            _t = c.V0;
            c.V0 = (c.V0 & 0x00000200);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, _t);
            /* addiu $a0,$v1,3340 */
            c.A0 = (c.V1 + 3340);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, c.V1);
            if (c.V0 != 0u)
            {
                forceStart = true;
            }
            else
            {
                /* lui $v1,0x8014 */
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80140000);
                /* lw $v1,-9484($v1) */
                c.V1 = b.ReadU32((c.V1 - 9484));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484, c.V1);
                /* li $v0,2 */
                c.V0 = 0x00000002;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    /* lui $v0,0x8012 */
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
                    /* lw $v0,4($a0) */
                    c.V0 = b.ReadU32((c.A0 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                    /* lw $v0,608($v0) */
                    c.V0 = b.ReadU32((c.V0 + 608));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                    /* and $v0,$v0,0x200 */
                    _t = c.V0;
                    c.V0 = (c.V0 & 0x00000200);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, _t);
                    // forceStart becomes true only if the second object also has bit 0x200 set at
                    // its offset 608.
                    forceStart = c.V0 != 0u;
                }
                /* lui $v0,0x8012 */
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
            }
        }

        if (forceStart)
        {
            // Before each call, RA is loaded with the address just after that call site, so c.RA
            // holds what a jal there would set. The direct start path fades the sound in and then
            // writes 1 to the start word, so later calls skip the sound section.
            c.RA = 0x800B76B4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sim_FadeInSFX__Fv(c, m);
            /* lui $v1,0x8012 */
            c.V1 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80120000);
            /* li $v0,1 */
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* sw $v0,-3228($v1) */
            b.WriteU32((c.V1 - 3228), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 3228, c.V0);
            /* lui $v0,0x8012 */
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
        }
        else
        {
            /* lw $v0,-3228($v0) */
            c.V0 = b.ReadU32((c.V0 - 3228));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3228, c.V0);
            if (c.V0 == 0u)
            {
                /* lui $v0,0x8012 */
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
                /* lui $v0,0x8014 */
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                /* lbu $v0,-9936($v0) */
                c.V0 = b.ReadU8((c.V0 - 9936));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                /* addiu $s0,$v0,-1 */
                c.S0 = (c.V0 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1, c.S0, c.V0);
                /* slti $v0,$s0,4 */
                c.V0 = ((int)c.S0 < (int)(4) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, c.S0);
                // A byte of 0 gives S0 = 0xFFFFFFFF, which is -1 as a signed value, so S0 is
                // forced to 0 and the bound test is redone.
                if ((int)c.S0 < 0)
                {
                    /* move $s0,$zero */
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    /* slti $v0,$s0,4 */
                    c.V0 = ((int)c.S0 < (int)(4) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, c.S0);
                }
                /* lui $a2,0x8012 */
                c.A2 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 0x80120000);
                // Sound ids from S0+35 up to 38 are requested through AudioCmn_GetAsyncSfx(2, id,
                // 0). Example: byte 2 gives S0 = 1 and requests 36, 37 and 38; byte 0 or 1
                // requests 35 to 38; a byte of 5 or more requests none.
                if (c.V0 != 0u)
                {
                    /* li $s1,0x23 */
                    c.S1 = 0x00000023;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    do
                    {
                        /* li $a0,0x2 */
                        c.A0 = 0x00000002;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // Interrupts are polled once on each pass, before each request.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        /* addu $a1,$s0,$s1 */
                        c.A1 = (c.S0 + c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 17, c.A1, c.S0, c.S1);
                        /* move $a2,$zero */
                        c.A2 = 0x00000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 0x800B7614;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AudioCmn_GetAsyncSfx__Fiib(c, m);
                        /* addiu $s0,$s0,0x1 */
                        _t = c.S0;
                        c.S0 = (c.S0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, _t);
                        /* slti $v0,$s0,4 */
                        c.V0 = ((int)c.S0 < (int)(4) ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, c.S0);
                    } while (c.V0 != 0u);

                    /* li $a0,0x2 */
                    c.A0 = 0x00000002;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    /* lui $a2,0x8012 */
                    c.A2 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 0x80120000);
                }
                /* addiu $a0,$a2,-3228 */
                c.A0 = (c.A2 - 3228);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, -3228, c.A0, c.A2);
                /* lui $v1,0x8012 */
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80120000);
                /* lui $a1,0x8014 */
                c.A1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 0x80140000);
                /* lbu $a1,-9936($a1) */
                c.A1 = b.ReadU8((c.A1 - 9936));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                /* addiu $v1,$v1,-3244 */
                _t = c.V1;
                c.V1 = (c.V1 - 3244);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -3244, c.V1, _t);
                /* sll $v0,$a1,2 */
                c.V0 = (c.A1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, c.A1);
                /* addu $v0,$v0,$v1 */
                _t = c.V0;
                c.V0 = (c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, c.V1);
                /* lw $v1,4($a0) */
                c.V1 = b.ReadU32((c.A0 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
                /* lw $v0,0($v0) */
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                /* slt $v0,$v1,$v0 */
                _t = c.V0;
                c.V0 = ((int)c.V1 < (int)c.V0 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, _t);
                // When the counter is still below the entry, no sound plays and the byte is left
                // unchanged for this call.
                if (c.V0 != 0u)
                {
                    /* slti $v0,$v1,0x200 */
                    c.V0 = ((int)c.V1 < (int)(512) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 512, c.V0, c.V1);
                }
                else
                {
                    /* slti $v0,$v1,0x200 */
                    c.V0 = ((int)c.V1 < (int)(512) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 512, c.V0, c.V1);
                    /* li $a0,0xfffffffc */
                    c.A0 = 0xfffffffc;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // If the counter has also reached 512, the start word is set to 1. Example:
                    // byte 2, counter 600 and an entry of 500 play sound 37, set the start word
                    // and move the byte to 3.
                    if (c.V0 == 0u)
                    {
                        /* li $v0,0x1 */
                        c.V0 = 0x00000001;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        /* sw $v0,-3228($a2) */
                        b.WriteU32((c.A2 - 3228), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 3228, c.V0);
                    }
                    /* addiu $a1,$a1,0x23 */
                    _t = c.A1;
                    c.A1 = (c.A1 + 35);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 35, c.A1, _t);
                    /* move $a2,$zero */
                    c.A2 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    /* li $v0,0x40 */
                    c.V0 = 0x00000040;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    /* li $a3,0x7f */
                    c.A3 = 0x0000007f;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    /* sw $v0,16($sp) */
                    b.WriteU32((c.SP + 16), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.RA = 0x800B7684;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AudioCmn_PlaySound__Fiiiii(c, m);
                    /* lui $v0,0x8014 */
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                    /* lbu $v0,-9936($v0) */
                    c.V0 = b.ReadU8((c.V0 - 9936));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    /* addiu $v0,$v0,0x1 */
                    _t = c.V0;
                    c.V0 = (c.V0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _t);
                    /* lui $at,0x8014 */
                    c.At = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
                    /* sb $v0,-9936($at) */
                    b.WriteU8((c.At - 9936), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 9936, c.V0);
                }
                // Sim_FadeInSFX runs whenever the start word was 0, whether or not a sound played.
                c.RA = 0x800B76A4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Sim_FadeInSFX__Fv(c, m);
            }
            /* lui $v0,0x8012 */
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
        }

        /* addiu $s0,$v0,-3228 */
        c.S0 = (c.V0 - 3228);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -3228, c.S0, c.V0);
        /* lw $v0,4($s0) */
        c.V0 = b.ReadU32((c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        /* andi $v0,$v0,0x1 */
        _t = c.V0;
        c.V0 = (c.V0 & 1);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _t);
        // An even counter runs this block. Example: counter 6 runs this block and the offset-12
        // schedule and skips the odd block; counter 7 skips this block and runs the odd one.
        if (c.V0 == 0u)
        {
            /* move $a0,$zero */
            c.A0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x800B76E4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // systemtask(0) runs before the first SetSp call of the section.
            systemtask(c, m);
            /* lui $a0,0x1f80 */
            c.A0 = 0x1f800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x1f800000);
            /* ori $a0,$a0,0x3fc */
            _t = c.A0;
            c.A0 = (c.A0 | 0x000003fc);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, _t);
            c.RA = 0x800B76F0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5352($at) */
            b.WriteU32((c.At - 5352), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
            /* li $v0,0x1 */
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5372($at) */
            b.WriteU32((c.At - 5372), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5372, c.V0);
            c.RA = 0x800B770C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Within the section, the stats position and the collision registry are cleared before
            // the offset-16 schedule runs, and Cars_ManageBureaucracy runs after it.
            Stats_ClearPosition__Fv(c, m);
            c.RA = 0x800B7714;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Collide_ClearCollisionRegistry__Fv(c, m);
            /* lw $a0,16($s0) */
            c.A0 = b.ReadU32((c.S0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16, c.A0);
            c.RA = 0x800B7720;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_Execute__FP15Sched_tSchedule(c, m);
            c.RA = 0x800B7728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_ManageBureaucracy__Fv(c, m);
            /* lui $a0,0x8014 */
            c.A0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x80140000);
            /* lw $a0,-5352($a0) */
            c.A0 = b.ReadU32((c.A0 - 5352));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5352, c.A0);
            c.RA = 0x800B7738;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5352($at) */
            b.WriteU32((c.At - 5352), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $zero,-5372($at) */
            b.WriteU32((c.At - 5372), 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5372, 0x00000000);
            c.RA = 0x800B7750;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_CheckForAccidentScenes__Fv(c, m);
        }

        /* lui $a0,0x1f80 */
        c.A0 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x1f800000);
        /* ori $a0,$a0,0x3fc */
        _t = c.A0;
        c.A0 = (c.A0 | 0x000003fc);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, _t);
        c.RA = 0x800B775C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetSp(c, m);
        /* lw $a0,12($s0) */
        c.A0 = b.ReadU32((c.S0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
        /* li $s1,0x1 */
        c.S1 = 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        /* lui $at,0x8014 */
        c.At = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
        /* sw $v0,-5352($at) */
        b.WriteU32((c.At - 5352), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
        /* lui $at,0x8014 */
        c.At = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
        /* sw $s1,-5372($at) */
        b.WriteU32((c.At - 5372), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 5372, c.S1);
        c.RA = 0x800B777C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Sched_Execute__FP15Sched_tSchedule(c, m);
        /* lui $a0,0x8014 */
        c.A0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x80140000);
        /* lw $a0,-5352($a0) */
        c.A0 = b.ReadU32((c.A0 - 5352));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5352, c.A0);
        c.RA = 0x800B778C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetSp(c, m);
        /* lw $v1,4($s0) */
        c.V1 = b.ReadU32((c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
        /* lui $at,0x8014 */
        c.At = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
        /* sw $v0,-5352($at) */
        b.WriteU32((c.At - 5352), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
        /* lui $at,0x8014 */
        c.At = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
        /* sw $zero,-5372($at) */
        b.WriteU32((c.At - 5372), 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5372, 0x00000000);
        /* and $v1,$v1,$s1 */
        _t = c.V1;
        c.V1 = (c.V1 & c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 17, c.V1, _t, c.S1);
        /* lui $a0,0x1f80 */
        c.A0 = 0x1f800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x1f800000);
        // An odd counter runs AIHigh_Execute in one section. A second section then runs the
        // schedule at offset 20, Stats_TrackEndGame and Stats_DoPlayerGlue, and func_80076B90 runs
        // after it.
        if (c.V1 != 0u)
        {
            /* ori $a0,$a0,0x3fc */
            _t = c.A0;
            c.A0 = (c.A0 | 0x000003fc);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, _t);
            c.RA = 0x800B77B4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5352($at) */
            b.WriteU32((c.At - 5352), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $s1,-5372($at) */
            b.WriteU32((c.At - 5372), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 5372, c.S1);
            c.RA = 0x800B77CC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIHigh_Execute__Fv(c, m);
            /* lui $a0,0x8014 */
            c.A0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x80140000);
            /* lw $a0,-5352($a0) */
            c.A0 = b.ReadU32((c.A0 - 5352));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5352, c.A0);
            c.RA = 0x800B77DC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            /* lui $a0,0x1f80 */
            c.A0 = 0x1f800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x1f800000);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5352($at) */
            b.WriteU32((c.At - 5352), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $zero,-5372($at) */
            b.WriteU32((c.At - 5372), 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5372, 0x00000000);
            /* ori $a0,$a0,0x3fc */
            _t = c.A0;
            c.A0 = (c.A0 | 0x000003fc);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, _t);
            c.RA = 0x800B77F8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            /* lw $a0,20($s0) */
            c.A0 = b.ReadU32((c.S0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20, c.A0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5352($at) */
            b.WriteU32((c.At - 5352), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $s1,-5372($at) */
            b.WriteU32((c.At - 5372), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 5372, c.S1);
            c.RA = 0x800B7814;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_Execute__FP15Sched_tSchedule(c, m);
            c.RA = 0x800B781C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stats_TrackEndGame__Fv(c, m);
            c.RA = 0x800B7824;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stats_DoPlayerGlue__Fv(c, m);
            /* lui $a0,0x8014 */
            c.A0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 0x80140000);
            /* lw $a0,-5352($a0) */
            c.A0 = b.ReadU32((c.A0 - 5352));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5352, c.A0);
            c.RA = 0x800B7834;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $v0,-5352($at) */
            b.WriteU32((c.At - 5352), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352, c.V0);
            /* lui $at,0x8014 */
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80140000);
            /* sw $zero,-5372($at) */
            b.WriteU32((c.At - 5372), 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5372, 0x00000000);
            c.RA = 0x800B784C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80076B90(c, m);
        }

        /* lw $v0,4($s0) */
        c.V0 = b.ReadU32((c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        /* addiu $v0,$v0,0x1 */
        _t = c.V0;
        c.V0 = (c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _t);
        /* sw $v0,4($s0) */
        b.WriteU32((c.S0 + 4), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        /* lw $ra,32($sp) */
        c.RA = b.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        /* lw $s1,28($sp) */
        c.S1 = b.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        /* lw $s0,24($sp) */
        c.S0 = b.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        /* addiu $sp,$sp,0x28 */
        _t = c.SP;
        c.SP = (c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _t);
    }
}
