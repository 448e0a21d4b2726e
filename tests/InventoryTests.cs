/*
 * Loads the Inventory level and checks the Hero's InvEquipment: what it wears after the load and
 * the warning printed for item id 99, the item a Random_Button click changes, the models under
 * RightHand, LeftHand and Head, and the slot labels and cursor as items move between bag and
 * equipment slots.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class InventoryTests : Play
{
    /// <summary>
    /// Looked up anew on each read, so it follows the level loaded last; with no active Hero,
    /// GetComponent throws a NullReferenceException.
    /// </summary>
    static InvEquipment Hero
    {
        get { return GameObject.Find("Hero").GetComponent<InvEquipment>(); }
    }

    [Fact]
    public void EquipItemsEquipsTheKnownIdsOnItsFirstFrameWarnsAboutTheOthersAndRemovesItself()
    {
        // Console.Out is swapped only around the load, so the captured text holds just what the
        // load printed.
        StringWriter console = new StringWriter();
        TextWriter was = Console.Out;
        Console.SetOut(console);
        Do("load Inventory");
        Console.SetOut(was);
        Assert.Contains("warning: Can't resolve the item ID of 99", console.ToString());
        InvGameItem sword = Hero.GetItem(InvBaseItem.Slot.Weapon);
        Assert.Equal("Sword", sword.baseItem.name);
        Assert.InRange(sword.itemLevel, 1, 10);
        Assert.InRange(Hero.GetItem(InvBaseItem.Slot.Shield).itemLevel, 3, 8);
        Assert.Null(Hero.GetItem(InvBaseItem.Slot.Head));
        // EquipItems no longer being on the Hero shows it removed itself after equipping.
        Assert.Null(Hero.GetComponent<EquipItems>());
    }

    [Fact]
    public void TheRandomButtonEquipsAnItemOfTheFirstDatabase()
    {
        Do("load Inventory");
        InvGameItem[] before = { Hero.GetItem(InvBaseItem.Slot.Weapon), Hero.GetItem(InvBaseItem.Slot.Shield), Hero.GetItem(InvBaseItem.Slot.Head) };
        Do("click Random_Button");
        InvGameItem[] after = { Hero.GetItem(InvBaseItem.Slot.Weapon), Hero.GetItem(InvBaseItem.Slot.Shield), Hero.GetItem(InvBaseItem.Slot.Head) };
        // The first slot whose item Array.IndexOf cannot find among the earlier items; if none
        // changed this is -1, and reading after[-1] throws, failing the test.
        int changed = Array.FindIndex(after, item => Array.IndexOf(before, item) < 0);
        Assert.Contains(after[changed].baseItem, InvDatabase.list[0].items);
        // Assert.InRange includes both ends, so minItemLevel and maxItemLevel themselves pass.
        Assert.InRange(after[changed].itemLevel, after[changed].baseItem.minItemLevel, after[changed].baseItem.maxItemLevel);
    }

    [Fact]
    public void AWornItemShowsOnTheAttachmentPointOfItsSlotAndANewOneReplacesIt()
    {
        Assert.Contains("attached: RightHand Sword_Model, LeftHand Shield_Model, Head -", Do("load Inventory"));
        Assert.Contains("attached: RightHand Axe_Model, LeftHand Shield_Model, Head -", Do("click Bag_Slot_1", "click Weapon_Slot"));
        // A single child under RightHand shows the Axe model took the Sword model's place instead
        // of joining it.
        Assert.Equal(1, GameObject.Find("RightHand").transform.childCount);
    }

    [Fact]
    public void SlotsShowTheirItemsAndAClickSwapsThemWithTheCursor()
    {
        Do("load Inventory");
        Assert.Contains("labels: Weapon_Slot Sword, Shield_Slot Shield, Head_Slot , Bag_Slot_0 Helmet, Bag_Slot_1 Axe", Do("wait 1"));
        Assert.Contains("cursor: Helmet", Do("click Bag_Slot_0"));
        string seen = Do("click Head_Slot");
        Assert.Contains("Head_Slot Helmet, Bag_Slot_0 ,", seen);
        Assert.Contains("cursor: -", seen);
        // A second Head_Slot click takes the Helmet back onto the cursor and Bag_Slot_3 receives
        // it, leaving the Head empty.
        Do("click Head_Slot", "click Bag_Slot_3");
        Assert.Equal("Helmet", Text("Bag_Slot_3"));
        Assert.Null(Hero.GetItem(InvBaseItem.Slot.Head));
    }
}
