/*
 * Two recompiled routines on a shared CPU context and memory. Texture_LoadImage__FP4RECTPUl_Orig
 * opens a 24-byte stack frame, may set one bit in the record that A0 points to, and then calls
 * LoadImage_nfs4 with the caller's argument registers unchanged. Texture_Vramf__FP8shapetbliiii
 * sends control to a hook for slot 1621 when one is installed, and otherwise to its _Orig body.
 * Each register or memory step is mirrored to PGXP only while CpuTracking is on.
 */
using System;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Texture_LoadImage__FP4RECTPUl_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)(m);
            // The old SP is kept so that the PGXP record gets both the old and the new value.
            uint tmp9=c.SP;
            c.SP = c.SP-24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)-24,c.SP,tmp9);
            // RA is saved because the call below overwrites it, and it is restored from SP+16
            // afterwards.
            mem.WriteU32(c.SP+16,c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31,c.SP+16,c.RA);
            c.V0=mem.ReadU16(c.A0+4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.A0+4,c.V0);
            uint tmp4=c.V0;
            // Only bit 0 of the halfword at A0+4 is tested, so the result shows whether that value
            // is odd.
            c.V0=c.V0&1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2,2,(ushort)1,c.V0,tmp4);
            // If it is odd, bit 0 of the halfword at A0+6 is set in the caller's memory. For
            // example, with 5 at +4 and 6 at +6, the value at +6 becomes 7. With 4 at +4, nothing
            // is written.
            if(c.V0!=0){{
                c.V0=mem.ReadU16(c.A0+6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.A0+6,c.V0);
                uint tmp5=c.V0;
                c.V0=c.V0|1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2,2,(ushort)1,c.V0,tmp5);
                mem.WriteU16(c.A0+6,(ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.A0+6,c.V0);
            }}
            c.RA=0x800e0788;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // A0 and the other argument registers are passed through as they were when this method
            // began.
            LoadImage_nfs4(c,m);
            c.RA=mem.ReadU32(c.SP+16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31,c.SP+16,c.RA);
            uint tmp10=c.SP;
            c.SP = c.SP+24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)24,c.SP,tmp10);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1621)]
        public static void Texture_Vramf__FP8shapetbliiii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> __h=__HookSlots[1621];
            // An installed hook fully replaces the original, and the _Orig body is then skipped.
            if(__h!=null){__h(c,m);return;}
            Texture_Vramf__FP8shapetbliiii_Orig(c,m);
        }
    }
}
