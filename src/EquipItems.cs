/*
 * Equips a fixed set of items once at startup. Each ID in itemIDs is looked up in InvDatabase,
 * becomes an InvGameItem with random quality and level, and goes on an InvEquipment that is added
 * if missing. The component then removes itself whether or not any IDs were given.
 */
using UnityEngine;

/// <summary>
/// Script that will add and equip specified items to the object it's attached to, then remove itself.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
    public int[] itemIDs;

    void Start ()
    {
        if (itemIDs != null && itemIDs.Length > 0)
        {
            InvEquipment equip = GetComponent<InvEquipment>();

            if (equip == null)
            {
                equip = gameObject.AddComponent<InvEquipment>();
            }

            int maxVariation = 12;

            for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
            {
                int id = itemIDs[i];
                InvBaseItem baseItem = InvDatabase.FindByID(id);

                if (baseItem != null)
                {
                    InvGameItem gameItem = new InvGameItem(id, baseItem);
                    // Random.Range with int arguments excludes the upper bound, so quality is one
                    // of 0 to 11.
                    gameItem.quality = (InvGameItem.Quality)Random.Range(0, maxVariation);
                    gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
                    equip.Equip(gameItem);
                }
                else Debug.LogWarning("Can't resolve the item ID of " + id);
            }
        }
        Destroy(this);
    }
}
