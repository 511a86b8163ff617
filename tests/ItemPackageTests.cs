/*
 * Tests the player's ItemPackage on a freshly loaded scene each time. Scene.Load(true) gives an
 * empty tutorial package, so counts start at zero, while Scene.Load(false) gives the starting kit.
 * Stacks of 150 fill slots 6 to 179, and slots 0 to 5 form a quick bar that shares entry objects
 * with the package. Several asserts check that one change shows everywhere the entry is held: the
 * hand, the quick bar, the tab windows and the dropped items.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ItemPackageTests
{
    [Fact]
    public void StartingKitOnlyOutsideTheTutorial()
    {
        ItemPackage package = Scene.Load(false).itemPackage;
        // Outside the tutorial, the kit puts block 4 on slot 6, the first slot past the quick bar.
        Assert.Equal(4, package.GetItemPackageEntry(6).id);
        Assert.Equal(140, package.GetItemCount(0xb8));
        Assert.Equal(5, package.GetItemCount(0x6b));
        Assert.Equal(1, package.GetItemCount(Item.woodSword.id));
        Assert.Equal(1, package.GetItemCount(Item.darkIronPickaxe.id));
        Assert.Equal(0, Scene.Load(true).itemPackage.GetItemCount(4));
    }

    [Fact]
    public void AddItemStacksFromSlotSixAndPutsAToolOneASlot()
    {
        ItemPackage package = Scene.Load(true).itemPackage;
        // Adding zero items reports 0 added.
        Assert.Equal(0, package.AddItem(4, 0, -1));
        // The 200 of block 4 are split at 150 a stack: 150 on slot 6 and 50 on slot 7.
        // GetItemIndex gives the first slot holding the id, or -1 if no slot holds it.
        Assert.Equal(200, package.AddItem(4, 200, -1));
        Assert.Equal(150, package.GetItemPackageEntry(6).count);
        Assert.Equal(50, package.GetItemPackageEntry(7).count);
        Assert.Equal(6, package.GetItemIndex(4));
        Assert.Equal(-1, package.GetItemIndex(5));
        // Tools don't stack, so two pickaxes take slots 8 and 9, one each, each at its property's
        // durability.
        Assert.Equal(2, package.AddItem(Item.darkIronPickaxe.id, 2, -1));
        ItemToolProperty pickaxe = (ItemToolProperty)Item.GetItemProperty(Item.darkIronPickaxe.id);
        Assert.Equal(1, package.GetItemPackageEntry(8).count);
        Assert.Equal(pickaxe.durability, package.GetItemPackageEntry(8).durability);
        Assert.Equal(1, package.GetItemPackageEntry(9).count);
    }

    [Fact]
    public void FullPackageTakesWhatFitsAndTellsWhatWouldNot()
    {
        ItemPackage package = Scene.Load(true).itemPackage;
        // Slots 6 to 179 hold 174 stacks of 150, so asking for one more than that reports 1 left
        // over. Adding 30000 then stores exactly 174 × 150 = 26100.
        Assert.Equal(1, package.CheckPackageCapacityForAddItem(4, 174 * 150 + 1));
        Assert.Equal(174 * 150, package.AddItem(4, 30000, -1));
        // Once the package is full, all 10 would be left over, and another kind of item gets 0 in.
        Assert.Equal(10, package.CheckPackageCapacityForAddItem(4, 10));
        Assert.Equal(0, package.AddItem(5, 1, -1));
    }

    [Fact]
    public void RemoveItemTakesFromStacksAndEmptiesTheHand()
    {
        World world = Scene.Load(true);
        ItemPackage package = world.itemPackage;
        package.AddItem(4, 200, -1);
        package.RemoveItem(4, 160);
        Assert.True(package.IsItemEnough(4, 40));
        Assert.False(package.IsItemEnough(4, 41));
        ItemPackageEntry stack = package.GetItemPackageEntry(7);
        world.handHolder.SetHoldItem(stack, false);
        // RemoveItem on an entry returns how many it took, capped at the entry's count: 30, then
        // 10 of the 99 asked. The hand keeps the same entry while any remain, and drops to id -1
        // when it empties.
        Assert.Equal(30, package.RemoveItem(stack, 30));
        Assert.Same(stack, world.handHolder.holdItem);
        Assert.Equal(10, package.RemoveItem(stack, 99));
        Assert.Equal(0, package.GetItemCount(4));
        Assert.Equal(-1, world.handHolder.holdItem.id);
    }

    [Fact]
    public void ItemCountsNeverFallBelowZero()
    {
        ItemPackage package = Scene.Load(true).itemPackage;
        package.AddItemCount(4, 5);
        package.RemoveItemCount(4, 9);
        Assert.Equal(0, package.GetItemCount(4));
        package.AddItemCount(4, 5);
        package.RemoveAllItemCount();
        Assert.Equal(0, package.GetItemCount(4));
    }

    [Fact]
    public void SwitchItemPutsAnEntryOnOneQuickSlotOnly()
    {
        ItemPackage package = Scene.Load(true).itemPackage;
        package.AddItem(4, 10, -1);
        package.SwitchItem(0, 6);
        package.SwitchItem(3, 6);
        Assert.Equal(-1, package.GetItemPackageEntry(0).id);
        Assert.Same(package.GetItemPackageEntry(6), package.GetItemPackageEntry(3));
        Assert.Null(package.GetItemPackageEntry(180));
        package.ClearItemAt(3);
        Assert.Equal(-1, package.GetItemPackageEntry(3).id);
    }

    [Fact]
    public void SortPackageFillsEmptiedSlotsAndClearEmptiesAll()
    {
        ItemPackage package = Scene.Load(true).itemPackage;
        package.SetItemEntry(8, new ItemPackageEntry(5, 7), true);
        Assert.Equal(7, package.GetItemCount(5));
        package.SortPackage();
        Assert.Equal(5, package.GetItemPackageEntry(6).id);
        Assert.Equal(-1, package.GetItemPackageEntry(8).id);
        package.Clear();
        Assert.Equal(-1, package.GetItemPackageEntry(6).id);
    }

    [Fact]
    public void DyingDropsEachItemOnceWhereThePlayerStands()
    {
        World world = Scene.Load(true);
        ItemPackage package = world.itemPackage;
        package.AddItem(4, 10, -1);
        package.AddItem(5, 20, -1);
        package.SwitchItem(0, 6);
        world.handHolder.SetHoldItem(package.GetItemPackageEntry(0), false);
        world.player.pos = new Vector3(1f, 2f, 3f);
        package.DropoutAllItems();
        List<ItemPackageEntry> dropped = MonoInstance<FallObjectController>.instance.fallItems;
        Assert.Equal(2, dropped.Count);
        Assert.Equal(10, dropped[0].count);
        Assert.Equal(5, dropped[1].id);
        Assert.Equal(2f, MonoInstance<FallObjectController>.instance.fallPositions[1].y);
        Assert.Equal(0, package.GetItemCount(4));
        Assert.Equal(-1, package.GetItemPackageEntry(6).id);
        Assert.Equal(-1, world.handHolder.holdItem.id);
        Assert.Equal(-1, NewUIPlaying._instance.shortItems[0].id);
    }

    [Fact]
    public void RefillAddsTheShopBundleOrAStackAndRepairMendsToFull()
    {
        ItemPackage package = Scene.Load(true).itemPackage;
        GameSceneController scene = MonoInstance<GameSceneController>.instance;
        // Only block 4 has a shop bundle here, of 50.
        MonoInstance<UIItemIconFactory>.instance.textureIDEntrys = new ItemPackageEntry[] { new ItemPackageEntry(4, 50, -1, 500) };
        package.AddItem(4, 10, -1);
        package.AddItem(5, 10, -1);
        package.AddItem(Item.woodSword.id, 1, -1);
        package.SwitchItem(0, 6);
        package.SwitchItem(1, 7);
        package.SwitchItem(2, 8);
        scene.uiPackage.gameObject.SetActive(true);
        UIPlayingItemButtonEvent.currentIndex = 0;
        package.AddItemNumber();
        Assert.Equal(60, NewUIPlaying._instance.shortItems[0].count);
        Assert.Equal(60, scene.newUITabItems.items[6].count);
        UIPlayingItemButtonEvent.currentIndex = 1;
        package.AddItemNumber();
        Assert.Equal(150, package.GetItemPackageEntry(7).count);
        Assert.Equal(160, package.GetItemCount(5));
        ItemPackageEntry sword = package.GetItemPackageEntry(2);
        // The sword is worn down and removed, leaving quick slot 2 at count 0. Repair brings it
        // back to maxDurability and a count of 1, and the tool tab shows that too.
        sword.ReduceDurability();
        package.RemoveItem(sword, 1);
        UIPlayingItemButtonEvent.currentIndex = 2;
        package.AddItemDurability();
        Assert.Equal(sword.maxDurability, NewUIPlaying._instance.shortItems[2].durability);
        Assert.Equal(1, scene.newUITabTool.items[8].count);
        Assert.Equal(1, package.GetItemCount(Item.woodSword.id));
    }

    [Fact]
    public void ExpandGrowsToFiftyFiveSlotsAtTheListedPrice()
    {
        // The scene is loaded so that the World and GameSceneController singletons exist when the
        // chest expands.
        Scene.Load(true);
        ItemPackage chest = new ItemPackage(54);
        // At 54 slots, the next slot costs 54 × 54 × 4 = 11664 coins.
        Assert.Equal(54 * 54 * 4, chest.GetExpandPrice());
        Assert.Equal(MoneyType.Coin, chest.GetExpandMoneyType());
        // The second Expand leaves the chest at 55 slots, the cap. Slots 6 to 54 then hold 49
        // stacks of 150, and past the cap the price is paid in gems.
        chest.Expand();
        chest.Expand();
        Assert.Equal(55, chest.currentCapacity);
        Assert.Equal(49 * 150, chest.AddItem(4, 30000, -1));
        Assert.Equal(MoneyType.Gem, chest.GetExpandMoneyType());
        // The tab shows the world package's 180 slots, not the chest's, because InstanceNewItems
        // reads the World singleton's package.
        Assert.Equal(180, MonoInstance<GameSceneController>.instance.uiTabItems.slotCount);
    }
}
