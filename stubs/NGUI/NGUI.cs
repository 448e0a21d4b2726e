// Stand-in for the NGUI widget kit, not the kit itself: only the widgets, tweens and inventory
// classes that the game's scripts use, written from those scripts.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISlider : MonoBehaviour
{
    float mValue;

    /// <summary>How full the bar is, from 0 to 1.</summary>
    public float value
    {
        get { return mValue; }
        set { mValue = System.Math.Clamp(value, 0f, 1f); }
    }
}

public class UIScrollBar : UISlider
{
}

public class TweenAlpha : MonoBehaviour
{
    public float to = 1;
}

public class TweenColor : MonoBehaviour
{
    public Color to = Color.white;
}

public static class NGUITools
{
    /// <summary>From min to max, both included.</summary>
    public static int RandomRange(int min, int max)
    {
        return Random.Range(min, max + 1);
    }
}

public class InvBaseItem
{
    public enum Slot { None, Weapon, Shield, Head }

    public int id;
    public string name;
    public Slot slot;
    public int minItemLevel = 1;
    public int maxItemLevel = 1;
    /// <summary>The prefab shown on the character while the item is worn.</summary>
    public GameObject attachment;
}

public class InvGameItem
{
    public enum Quality { Broken, Shabby, Plain, Sound, Fine, Keen, Choice, Rare, Grand, Noble, Mythic, Peerless }

    public readonly int id;
    public readonly InvBaseItem baseItem;
    public Quality quality = Quality.Plain;
    public int itemLevel = 1;

    public InvGameItem(int id, InvBaseItem baseItem)
    {
        this.id = id;
        this.baseItem = baseItem;
    }
}

/// <summary>A list of the items there are.</summary>
public class InvDatabase : MonoBehaviour
{
    public List<InvBaseItem> items = new List<InvBaseItem>();

    /// <summary>The databases in the scene.</summary>
    public static InvDatabase[] list { get { return FindObjectsOfType<InvDatabase>(); } }

    public static InvBaseItem FindByID(int id)
    {
        foreach (InvDatabase database in list)
        {
            InvBaseItem item = database.items.Find(i => i.id == id);
            if (item != null) return item;
        }
        return null;
    }
}

/// <summary>The items a character wears, one a slot, each shown on the attachment point of its slot.</summary>
public class InvEquipment : MonoBehaviour
{
    readonly Dictionary<InvBaseItem.Slot, InvGameItem> worn = new Dictionary<InvBaseItem.Slot, InvGameItem>();

    public void Equip(InvGameItem item)
    {
        Replace(item.baseItem.slot, item);
    }

    /// <summary>Puts the item on and returns the one it takes off; an item made for another slot is handed back.</summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (item != null && item.baseItem.slot != slot) return item;
        InvGameItem old = GetItem(slot);
        worn[slot] = item;
        foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
        {
            if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
        }
        return old;
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        InvGameItem item;
        worn.TryGetValue(slot, out item);
        return item;
    }
}

/// <summary>A fixed number of places, each holding one item or none.</summary>
public class UIItemStorage : MonoBehaviour
{
    public int maxItemCount = 8;
    readonly Dictionary<int, InvGameItem> items = new Dictionary<int, InvGameItem>();

    public InvGameItem GetItem(int slot)
    {
        InvGameItem item;
        items.TryGetValue(slot, out item);
        return item;
    }

    /// <summary>Stores the item and returns the one that was there; past the last place the item is handed back.</summary>
    public InvGameItem Replace(int slot, InvGameItem item)
    {
        if (slot < 0 || slot >= maxItemCount) return item;
        InvGameItem old = GetItem(slot);
        items[slot] = item;
        return old;
    }
}

/// <summary>A slot on the screen: it shows its item's name, and a click swaps that item with the one on the cursor.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
    /// <summary>The item held on the cursor.</summary>
    public static InvGameItem heldItem;
    public UILabel label;

    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);

    void OnClick()
    {
        heldItem = Replace(heldItem);
    }

    void Update()
    {
        InvGameItem item = observedItem;
        label.text = item != null ? item.baseItem.name : "";
    }
}
