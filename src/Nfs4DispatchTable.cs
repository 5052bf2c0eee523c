/*
 * Supplies fixed identity values for the "nfs4" overlay: its name, starting LBA, base and size.
 */
namespace Recompiled;

public sealed partial class Nfs4DispatchTable : RecompOne.Runtime.Dispatch.IOverlay
{
    public string Name    => "nfs4";
    public int    LbaStart => 195;
    public uint   Base    => 0x80010000;
    public uint   Size    => 0x0012F800;
}
