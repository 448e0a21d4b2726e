using UnityEngine;

/// <summary>
/// UI inventory item representation.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
    /// <summary>
    /// Without storage, observedItem is null and Replace returns the given item unchanged.
    /// </summary>
    public UIItemStorage storage;
    /// <summary>
    /// This index is passed to storage.GetItem and storage.Replace.
    /// </summary>
    public int slot = 0;

    /// <summary>
    /// Item inventory tracked by this slot.
    /// </summary>

    protected override InvGameItem observedItem { get { return storage != null ? storage.GetItem(slot) : null; } }

    /// <summary>
    /// Retrieve an item from the slot.
    /// </summary>

    protected override InvGameItem Replace(InvGameItem item) { return storage != null ? storage.Replace(slot, item) : item; }
}
