namespace Recompiled;

using System.Buffers.Binary;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.ElfLoading;
using RecompOne.Runtime.Exceptions;
using RecompOne.Runtime.Logging;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Patching;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Rsp;
using RecompOne.Runtime.Rsp.Rsp;
using RecompOne.Runtime.Utils;
using RecompOne.Runtime.Hints;
using RecompOne.Runtime.Vulkan;
using RecompOne.Runtime.Profiling;
using static RecompOne.Runtime.Context.CpuContext;
using System.Numerics;

public static unsafe partial class nfs4_nfs4 {
}
