namespace Recompiled;

/// <summary>
/// Hook slots of the two nfs4_nfs4 routines that name theirs through this enum
/// (Clear__16AIHigh_BasicPerp at 0x800E4E90 and __16AIHigh_BasicPerpP8Car_tObj at 0x800E4EF8).
/// No file numbers them, so they take the two slots after the highest numbered one (2623).
/// </summary>
public enum HookSlots
{
    FuncE4E90 = 2624,
    FuncE4EF8 = 2625,
}
