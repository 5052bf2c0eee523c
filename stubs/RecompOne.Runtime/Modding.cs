// Replacement: the attribute that marks a function's hook slot, the slot that mods fill.
using System;

namespace RecompOne.Runtime.Modding
{
    /// <summary>Marks a function's wrapper with its index in its class's <c>__HookSlots</c>.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class HookSlotAttribute : Attribute
    {
        public int SlotIndex { get; }
        public HookSlotAttribute(int slotIndex) => SlotIndex = slotIndex;
    }
}
