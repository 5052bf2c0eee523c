namespace Recompiled;

using System.Buffers.Binary;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Context.CpuContext;
using System.Numerics;

public static unsafe partial class nfs4_nfs4 {
}
