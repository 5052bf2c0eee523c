using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Describes the main executable (SLUS_008.26) for the runtime: Entry.Run copies its 0x7000 bytes
/// of code to 0x801D0000 and calls its entry point, 0x801D0404. Functions maps each routine whose
/// name states its address to that address; the routines named otherwise are reached only by
/// direct calls from the code.
/// </summary>
public sealed class MainDispatchTable : IOverlay
{
    public string Name => "main";
    /// <summary>
    /// The executable is loaded by its file name, not by sector, so no sector brings it in.
    /// </summary>
    public int LbaStart => -1;
    /// <summary>
    /// 0x801D0000, where Entry.Run copies the executable.
    /// </summary>
    public uint Base => 2149384192u;
    /// <summary>
    /// 0x7000 bytes: 0x801D0000 up to but not including 0x801D7000.
    /// </summary>
    public uint Size => 28672u;
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [2149384992u] = nfs4_main.func_801D0320,
        [2149385212u] = nfs4_main.func_801D03FC,
        [2149385220u] = nfs4_main.func_801D0404,
        [2149385408u] = nfs4_main.func_801D04C0,
        [2149385424u] = nfs4_main.func_801D04D0,
        [2149385440u] = nfs4_main.func_801D04E0,
        [2149385456u] = nfs4_main.func_801D04F0,
        [2149385480u] = nfs4_main.func_801D0508,
        [2149385880u] = nfs4_main.func_801D0698,
        [2149386032u] = nfs4_main.func_801D0730,
        [2149386048u] = nfs4_main.func_801D0740,
        [2149386072u] = nfs4_main.func_801D0758,
        [2149386500u] = nfs4_main.func_801D0904,
        [2149386716u] = nfs4_main.func_801D09DC,
        [2149387180u] = nfs4_main.func_801D0BAC,
        [2149387508u] = nfs4_main.func_801D0CF4,
        [2149387668u] = nfs4_main.func_801D0D94,
        [2149387788u] = nfs4_main.func_801D0E0C,
        [2149387824u] = nfs4_main.func_801D0E30,
        [2149387840u] = nfs4_main.func_801D0E40,
        [2149387856u] = nfs4_main.func_801D0E50,
        [2149387904u] = nfs4_main.func_801D0E80,
        [2149387920u] = nfs4_main.func_801D0E90,
        [2149388024u] = nfs4_main.func_801D0EF8,
        [2149388132u] = nfs4_main.func_801D0F64,
        [2149388176u] = nfs4_main.func_801D0F90,
        [2149388300u] = nfs4_main.func_801D100C,
        [2149388684u] = nfs4_main.func_801D118C,
        [2149388856u] = nfs4_main.func_801D1238,
        [2149389568u] = nfs4_main.func_801D1500,
        [2149389588u] = nfs4_main.func_801D1514,
        [2149390612u] = nfs4_main.func_801D1914,
        [2149394892u] = nfs4_main.func_801D29CC,
        [2149395516u] = nfs4_main.func_801D2C3C,
        [2149395548u] = nfs4_main.func_801D2C5C,
        [2149395700u] = nfs4_main.func_801D2CF4,
        [2149395852u] = nfs4_main.func_801D2D8C,
        [2149395880u] = nfs4_main.func_801D2DA8,
        [2149396008u] = nfs4_main.func_801D2E28,
        [2149396032u] = nfs4_main.func_801D2E40,
        [2149396256u] = nfs4_main.func_801D2F20,
        [2149396816u] = nfs4_main.func_801D3150,
        [2149397388u] = nfs4_main.func_801D338C,
        [2149398028u] = nfs4_main.func_801D360C,
        [2149398064u] = nfs4_main.func_801D3630,
        [2149398084u] = nfs4_main.func_801D3644,
        [2149398148u] = nfs4_main.func_801D3684,
        [2149398220u] = nfs4_main.func_801D36CC,
        [2149398268u] = nfs4_main.func_801D36FC,
        [2149398304u] = nfs4_main.func_801D3720,
        [2149398992u] = nfs4_main.func_801D39D0,
        [2149399600u] = nfs4_main.func_801D3C30,
        [2149399936u] = nfs4_main.func_801D3D80,
        [2149400252u] = nfs4_main.func_801D3EBC,
        [2149400304u] = nfs4_main.func_801D3EF0,
        [2149400628u] = nfs4_main.func_801D4034,
        [2149401876u] = nfs4_main.func_801D4514,
        [2149401920u] = nfs4_main.func_801D4540,
        [2149401936u] = nfs4_main.func_801D4550,
        [2149402432u] = nfs4_main.func_801D4740,
        [2149402448u] = nfs4_main.func_801D4750,
        [2149403104u] = nfs4_main.func_801D49E0,
        [2149405160u] = nfs4_main.func_801D51E8,
        [2149405200u] = nfs4_main.func_801D5210,
        [2149405344u] = nfs4_main.func_801D52A0,
        [2149411688u] = nfs4_main.func_801D6B68,
    };
}
