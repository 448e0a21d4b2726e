/*
 * Each click picks a random entry from the first InvDatabase list, rolls quality 0 to 11 and a
 * level within the item's range, and equips it. Clicks do nothing without an equipment target or
 * items.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Script that will randomly generate a new item on every OnClick() event.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
    public InvEquipment equipment;

    void OnClick ()
    {
        if (equipment == null) return;
    
        List<InvBaseItem> list = InvDatabase.list[0].items;
        if (list.Count == 0) return;

        int maxVariation = 12;

        int randomItem = UnityEngine.Random.Range(0, list.Count);
        InvBaseItem baseItem = list[randomItem];

        // The list index is passed as the item ID.
        InvGameItem gameItem = new InvGameItem(randomItem, baseItem);
        gameItem.quality = (InvGameItem.Quality)UnityEngine.Random.Range(0, maxVariation);
        gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
        equipment.Equip(gameItem);
    }
}
