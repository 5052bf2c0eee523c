using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Nfs4Port.Patches;

public static class MoviePatch
{
        public static void StGetNext(CpuContext c, IMemory m)
        {
            uint a0 = c.A0, a1 = c.A1;
            LibCdStream.StGetNext(c, m);
            // StGetNext gives 0 for a fetched frame. Only an empty try (V0 nonzero) is delayed and
            // gets A0/A1 restored for the caller's next try.
            if (c.V0 == 0) return;

            System.Threading.Thread.Sleep(1);
            c.A0 = a0; c.A1 = a1;
        }
}
