namespace Nfs4Port;

/// Presentation-only changes, switched from Program.cs.
public static class Enhancements
{
    /// <summary>
    /// It defaults to false, and Program.cs sets it unless NFS4_WIDE is "0".
    /// </summary>
    public static bool Widescreen { get; set; }
}
