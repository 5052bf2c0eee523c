/*
 * Looks up an ID among a list of definitions and leaves the zero-based index of the first match in
 * V0, or 0xFFFFFFFF when nothing matches. The ID comes in A0. The entry count and the array of
 * entry pointers are found through two fixed words in memory. Each entry's ID is its first signed
 * 16-bit field. When PGXP CPU tracking is on, each register write is mirrored into it, numbered
 * 2=V0, 3=V1, 5=A1, 6=A2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1020)]
    public static void Object_FindDefWithThisID__Fi(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1020];
        if (h != null)
        {
            h(c, m);
            return;
        }
        Object_FindDefWithThisID__Fi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Object_FindDefWithThisID__Fi_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        // V1 is the running index and becomes the result on a match.
        c.V1 = 0;
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
          c.V0 = 2148794368;
          
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
          // This word is a pointer; the entry count is the word it points to, read into A2 below.
          c.V0 = psm.ReadU32((c.V0 - 6240));
          
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.V0 - 6240), c.V0);
          c.A1 = 2148794368;
          
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
          // A1 walks an array of 4-byte entry pointers, starting at its first element.
          c.A1 = psm.ReadU32((c.A1 - 6212));
          
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.A1 - 6212), c.A1);
          c.A2 = psm.ReadU32(c.V0);
          
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V0, c.A2);
          while (true)
          {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            {
              var __lhs = c.V1;
              var __rhs = c.A2;
              // The comparison is signed, so a count of zero or a negative count skips the loop
              // and gives -1.
              c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
              
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 6, c.V0, __lhs, __rhs);
            }
            if (c.V0 == 0u)
            {
              break;
            }
              c.V0 = psm.ReadU32(c.A1);
              
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
              // The entry ID is sign-extended before it is compared with all 32 bits of A0, so a
              // negative ID only matches if A0 holds the same sign-extended value.
              c.V0 = (uint)(short)psm.ReadU16(c.V0);
              
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0, c.V0);
              if (!(c.A0 == c.V0))
              {
                uint __rd_orig = c.A1;
                c.A1 = c.A1 + 4;
                
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)4, c.A1, __rd_orig);
              }
              else
              {
                uint __rd_orig = c.A1;
                c.A1 = c.A1 + 4;
                
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)4, c.A1, __rd_orig);
                // For example, with entry IDs 7 and 12 and A0 = 12, the first pass fails and the
                // second returns index 1.
                c.V0 = c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                return;
              }
              {
                var __rd_orig = c.V1;
                c.V1 = c.V1 + 1;
                
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, __rd_orig);
              }
          }
// Reached only when all count entries have been checked without a match.
c.V0 = 4294967295;
              
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
    }
}
