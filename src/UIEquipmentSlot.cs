using UnityEngine;

/// <summary>
/// Equipment slot -- an interactive icon showing the currently equipped item.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
    public InvEquipment equipment;
    public InvBaseItem.Slot slot;

    /// <summary>
    /// Item inventory tracked by this slot.
    /// </summary>

    protected override InvGameItem observedItem
    {
        get
        {
            // With no equipment assigned, the slot shows as empty.
            return equipment != null ? equipment.GetItem(slot) : null;
        }
    }

    /// <summary>
    /// Retrieve an item from the slot.
    /// </summary>

    protected override InvGameItem Replace(InvGameItem item)
    {
        // Without equipment, the offered item is handed back, so nothing is consumed.
        return equipment != null ? equipment.Replace(slot, item) : item;
    }
}
