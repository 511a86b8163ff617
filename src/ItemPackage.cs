/*
 * Holds a player's inventory as an array of slot entries and keeps a running per-item-id total,
 * `itemCountList`, in step as items are added, removed, dropped and moved. The first
 * SHORT_BAR_COUNT slots form a short bar, which the add, search and sort code skips. SwitchItem
 * puts references to bag entries into those slots, so one entry object can sit in two slots. Only
 * slots below currentCapacity are used, and Expand raises that limit one slot at a time, with
 * prices from static tables. AddItem caps stacks at 150 per slot and gives each non-overlapping
 * item its own slot. Several methods then refresh World and UI singletons.
 */
using System;
using UnityEngine;

public class ItemPackage
{
    /// <summary>
    /// Builds the slot purchase tables, indexed by the capacity before buying. Slot i costs 4*i*i:
    /// capacity 10 gives 400 and capacity 20 gives 1600. The money type alternates by parity, cast
    /// from 0 or 1.
    /// </summary>
    static ItemPackage()
    {
        ItemPackage.expandPrice = new int[0x38];
        ItemPackage.expandMoneyType = new MoneyType[0x38];
        for (int i = 0; i < 0x38; i++)
        {
            ItemPackage.expandPrice[i] = i * i * 4;
            ItemPackage.expandMoneyType[i] = (MoneyType)(i & 1);
        }
    }

    /// <summary>
    /// Starts at INIT_CAPACITY with every slot empty. Outside the tutorial it then adds starter
    /// items: a long run at 140 each, which is under the 150 cap, so each fills a fresh slot in
    /// order from SHORT_BAR_COUNT. A shorter run follows at 5 each, plus one sword and one pickaxe.
    /// </summary>
    public ItemPackage()
    {
        this.currentCapacity = INIT_CAPACITY;
        this.itemEntrys = new ItemPackageEntry[INIT_CAPACITY];
        this.itemCountList = new int[MAX_ITEM_COUNT];
        for (int i = 0; i < INIT_CAPACITY; i++)
        {
            // Slots point to the shared empty entry. Code that fills a slot swaps in a new object
            // rather than writing into this one.
            this.itemEntrys[i] = ItemPackageEntry.emptyPackageEntry;
        }
        if (!MonoInstance<World>.instance.isTutorial)
        {
            this.AddItem(4, 140, -1);
            this.AddItem(5, 140, -1);
            this.AddItem(1, 140, -1);
            this.AddItem(0x3e, 140, -1);
            this.AddItem(0x40, 140, -1);
            this.AddItem(0x42, 140, -1);
            this.AddItem(0x45, 140, -1);
            this.AddItem(0x47, 140, -1);
            this.AddItem(0x49, 140, -1);
            this.AddItem(0x4e, 140, -1);
            this.AddItem(80, 140, -1);
            this.AddItem(0x51, 140, -1);
            this.AddItem(0x52, 140, -1);
            this.AddItem(0x55, 140, -1);
            this.AddItem(0x56, 140, -1);
            this.AddItem(0x57, 140, -1);
            this.AddItem(0x58, 140, -1);
            this.AddItem(0x59, 140, -1);
            this.AddItem(90, 140, -1);
            this.AddItem(0x5b, 140, -1);
            this.AddItem(0x5d, 140, -1);
            this.AddItem(0x5e, 140, -1);
            this.AddItem(0x5f, 140, -1);
            this.AddItem(0x60, 140, -1);
            this.AddItem(0x61, 140, -1);
            this.AddItem(0x62, 140, -1);
            this.AddItem(0x63, 140, -1);
            this.AddItem(100, 140, -1);
            this.AddItem(0x65, 140, -1);
            this.AddItem(0x66, 140, -1);
            this.AddItem(0x67, 140, -1);
            this.AddItem(0x68, 140, -1);
            this.AddItem(0x69, 140, -1);
            this.AddItem(0x6a, 140, -1);
            this.AddItem(0x6c, 140, -1);
            this.AddItem(0x6d, 140, -1);
            this.AddItem(110, 140, -1);
            this.AddItem(0x6f, 140, -1);
            this.AddItem(0x70, 140, -1);
            this.AddItem(0x71, 140, -1);
            this.AddItem(0x72, 140, -1);
            this.AddItem(0x73, 140, -1);
            this.AddItem(0x74, 140, -1);
            this.AddItem(0x75, 140, -1);
            this.AddItem(0x76, 140, -1);
            this.AddItem(0x77, 140, -1);
            this.AddItem(120, 140, -1);
            this.AddItem(0x79, 140, -1);
            this.AddItem(0x7a, 140, -1);
            this.AddItem(0x7b, 140, -1);
            this.AddItem(0x7c, 140, -1);
            this.AddItem(0x7d, 140, -1);
            this.AddItem(0x7e, 140, -1);
            this.AddItem(0x7f, 140, -1);
            this.AddItem(0x80, 140, -1);
            this.AddItem(0x81, 140, -1);
            this.AddItem(130, 140, -1);
            this.AddItem(0x83, 140, -1);
            this.AddItem(0x84, 140, -1);
            this.AddItem(0x85, 140, -1);
            this.AddItem(0x86, 140, -1);
            this.AddItem(0x87, 140, -1);
            this.AddItem(0x88, 140, -1);
            this.AddItem(0x89, 140, -1);
            this.AddItem(0x8a, 140, -1);
            this.AddItem(0x8b, 140, -1);
            this.AddItem(140, 140, -1);
            this.AddItem(0x8d, 140, -1);
            this.AddItem(0x8e, 140, -1);
            this.AddItem(0x8f, 140, -1);
            this.AddItem(0x90, 140, -1);
            this.AddItem(0x91, 140, -1);
            this.AddItem(0x92, 140, -1);
            this.AddItem(0x93, 140, -1);
            this.AddItem(0x94, 140, -1);
            this.AddItem(0x95, 140, -1);
            this.AddItem(150, 140, -1);
            this.AddItem(0x97, 140, -1);
            this.AddItem(0x98, 140, -1);
            this.AddItem(0x99, 140, -1);
            this.AddItem(0x9a, 140, -1);
            this.AddItem(0x9b, 140, -1);
            this.AddItem(0x9c, 140, -1);
            this.AddItem(0x9d, 140, -1);
            this.AddItem(0x9e, 140, -1);
            this.AddItem(0x9f, 140, -1);
            this.AddItem(160, 140, -1);
            this.AddItem(0xa1, 140, -1);
            this.AddItem(0xa2, 140, -1);
            this.AddItem(0xa3, 140, -1);
            this.AddItem(0xa4, 140, -1);
            this.AddItem(0xa5, 140, -1);
            this.AddItem(0xa6, 140, -1);
            this.AddItem(0xa7, 140, -1);
            this.AddItem(0xa8, 140, -1);
            this.AddItem(0xa9, 140, -1);
            this.AddItem(170, 140, -1);
            this.AddItem(0xab, 140, -1);
            this.AddItem(0xac, 140, -1);
            this.AddItem(0xad, 140, -1);
            this.AddItem(0xae, 140, -1);
            this.AddItem(0xaf, 140, -1);
            this.AddItem(0xb0, 140, -1);
            this.AddItem(0xb1, 140, -1);
            this.AddItem(0xb2, 140, -1);
            this.AddItem(0xb3, 140, -1);
            this.AddItem(180, 140, -1);
            this.AddItem(0xb5, 140, -1);
            this.AddItem(0xb6, 140, -1);
            this.AddItem(0xb7, 140, -1);
            this.AddItem(0xb8, 140, -1);
            this.AddItem(0x29, 5, -1);
            this.AddItem(0x1a, 5, -1);
            this.AddItem(0x19, 5, -1);
            this.AddItem(0x17, 5, -1);
            this.AddItem(0x26, 5, -1);
            this.AddItem(0x18, 5, -1);
            this.AddItem(0x27, 5, -1);
            this.AddItem(0x31, 5, -1);
            this.AddItem(0x22, 5, -1);
            this.AddItem(40, 5, -1);
            this.AddItem(0x2b, 5, -1);
            this.AddItem(0x3a, 5, -1);
            this.AddItem(0x3b, 5, -1);
            this.AddItem(0x3c, 5, -1);
            this.AddItem(0x3d, 5, -1);
            this.AddItem(0x3f, 5, -1);
            this.AddItem(0x41, 5, -1);
            this.AddItem(0x44, 5, -1);
            this.AddItem(70, 5, -1);
            this.AddItem(0x48, 5, -1);
            this.AddItem(0x4a, 5, -1);
            this.AddItem(0x4b, 5, -1);
            this.AddItem(0x4c, 5, -1);
            this.AddItem(0x4d, 5, -1);
            this.AddItem(0x4f, 5, -1);
            this.AddItem(8, 5, -1);
            this.AddItem(0x2a, 5, -1);
            this.AddItem(Item.woodSword.id, 1, -1);
            this.AddItem(Item.darkIronPickaxe.id, 1, -1);
            this.AddItem(9, 5, -1);
            this.AddItem(0xf4, 5, -1);
            this.AddItem(0xba, 5, -1);
            this.AddItem(0xbb, 5, -1);
            this.AddItem(0xbc, 5, -1);
            this.AddItem(0xf5, 5, -1);
            this.AddItem(11, 5, -1);
            this.AddItem(0xef, 5, -1);
            this.AddItem(0xbd, 5, -1);
            this.AddItem(190, 5, -1);
            this.AddItem(0x54, 5, -1);
            this.AddItem(0x53, 5, -1);
            this.AddItem(0x5c, 5, -1);
            this.AddItem(0x43, 5, -1);
            this.AddItem(0x6b, 5, -1);
        }
    }

    /// <summary>
    /// The array is at least MAX_CAPACITY long, so currentCapacity can grow without reallocating.
    /// For example, a capacity of 50 gives 200 slots, of which 50 are usable. No starter items are
    /// added.
    /// </summary>
    public ItemPackage(int capacity)
    {
        this.currentCapacity = capacity;
        this.itemEntrys = new ItemPackageEntry[Mathf.Max(capacity, MAX_CAPACITY)];
        this.itemCountList = new int[MAX_ITEM_COUNT];
        for (int i = 0; i < this.itemEntrys.Length; i++)
        {
            this.itemEntrys[i] = ItemPackageEntry.emptyPackageEntry;
        }
    }

    /// <summary>
    /// Returns the first bag slot holding the id, or -1. This scans to the end of the array, past
    /// currentCapacity, and never looks at short-bar slots.
    /// </summary>
    public int GetItemIndex(int id)
    {
        for (int i = SHORT_BAR_COUNT; i < this.itemEntrys.Length; i++)
        {
            if (this.itemEntrys[i].id == id)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns how many items were actually placed, which can be fewer than count when the bag
    /// fills. The first pass tops up existing stacks of this id and remembers the first empty slot.
    /// The second pass puts the rest into empty slots. Example: adding 200 to an existing stack of
    /// 100 raises it to 150, puts 150 in one new slot and returns 200.
    /// </summary>
    public int AddItem(int id, int count, int durability = -1)
    {
        if (count <= 0)
        {
            return 0;
        }
        // Only Tool and Armor items get a durability. Their property is read as ItemToolProperty
        // to get the durability of its material.
        int toolDurability = -1;
        ItemCommonProperty itemProperty = Item.GetItemProperty(id);
        if ((itemProperty != null) && ((itemProperty.itemType == ItemType.Tool) || (itemProperty.itemType == ItemType.Armor)))
        {
            toolDurability = (itemProperty as ItemToolProperty).durability;
        }
        Item item = Item.GetItem(id);
        // An id with no Item is treated as stackable.
        bool canOverlap = (item == null) || item.canOverlap;
        int addedCount = 0;
        int emptyIndex = -1;
        for (int i = SHORT_BAR_COUNT; i < this.currentCapacity; i++)
        {
            // A null slot or one with a negative id counts as empty. Only the first empty slot is
            // kept, but the loop goes on to find matching stacks further along.
            if ((this.itemEntrys[i] == null) || (this.itemEntrys[i].id < 0))
            {
                if (emptyIndex == -1)
                {
                    emptyIndex = i;
                }
            }
            if ((this.itemEntrys[i] != null) && (this.itemEntrys[i].id == id))
            {
                if (canOverlap)
                {
                    // A matching entry left at count 0 gets fresh durability. The caller's value
                    // is used if it is non-negative; otherwise the material's full durability is
                    // used.
                    if ((toolDurability > 0) && (this.itemEntrys[i].count == 0))
                    {
                        this.itemEntrys[i].durability = (durability >= 0) ? durability : toolDurability;
                        this.itemEntrys[i].maxDurability = toolDurability;
                    }
                    if ((this.itemEntrys[i].count + count) <= 150)
                    {
                        this.itemEntrys[i].count += count;
                        this.itemCountList[id] += count;
                        addedCount += count;
                        count = 0;
                    }
                    else
                    {
                        // A full stack has 0 space, so nothing is added there and the loop moves
                        // on to the next slot.
                        int space = 150 - this.itemEntrys[i].count;
                        this.itemEntrys[i].count += space;
                        this.itemCountList[id] += space;
                        count -= space;
                        addedCount += space;
                    }
                    if (count <= 0)
                    {
                        return addedCount;
                    }
                }
            }
        }
        // If no empty slot was seen, whatever did not fit is dropped, and only the top-up amount
        // is returned.
        if (emptyIndex >= 0)
        {
            while (count > 0)
            {
                ItemPackageEntry newEntry = new ItemPackageEntry();
                newEntry.id = id;
                // A non-overlapping item takes 1 per slot, so adding 3 uses up to 3 empty slots.
                int stackCount = (count > 150) ? 150 : count;
                if (!canOverlap)
                {
                    if (stackCount > 0)
                    {
                        stackCount = 1;
                    }
                }
                newEntry.count = stackCount;
                if (toolDurability > 0)
                {
                    newEntry.durability = (durability >= 0) ? durability : toolDurability;
                    newEntry.maxDurability = toolDurability;
                }
                this.itemCountList[id] += stackCount;
                this.itemEntrys[emptyIndex] = newEntry;
                count -= stackCount;
                addedCount += stackCount;
                // The next empty slot is searched for only after the one just filled. Earlier
                // slots were already checked or filled. The method returns the partial total when
                // none is left.
                int next = emptyIndex + 1;
                emptyIndex = -1;
                while (next < this.currentCapacity)
                {
                    if ((this.itemEntrys[next] == null) || (this.itemEntrys[next].id < 0))
                    {
                        if (emptyIndex == -1)
                        {
                            emptyIndex = next;
                            break;
                        }
                    }
                    next++;
                }
                if (emptyIndex < 0)
                {
                    return addedCount;
                }
            }
        }
        return addedCount;
    }

    /// <summary>
    /// Changes only the per-id total, with no slot change. It is paired with direct edits to an
    /// entry, as in AddItemDurability.
    /// </summary>
    public void AddItemCount(int itemID, int count)
    {
        if (this.itemCountList != null)
        {
            this.itemCountList[itemID] += count;
        }
    }

    /// <summary>
    /// Runs the same two passes as AddItem but writes nothing. It returns how many of count would
    /// not fit, so 0 means all fit. Example: 160 of a stackable item with no matching stack and one
    /// empty slot returns 10. A count of zero or less comes back unchanged.
    /// </summary>
    public int CheckPackageCapacityForAddItem(int id, int count)
    {
        if (count > 0)
        {
            Item item = Item.GetItem(id);
            bool canOverlap = (item == null) || item.canOverlap;
            int emptyIndex = -1;
            for (int i = SHORT_BAR_COUNT; i < this.currentCapacity; i++)
            {
                if ((this.itemEntrys[i] == null) || (this.itemEntrys[i].id < 0))
                {
                    if (emptyIndex == -1)
                    {
                        emptyIndex = i;
                    }
                }
                if ((this.itemEntrys[i] != null) && (this.itemEntrys[i].id == id))
                {
                    if (canOverlap)
                    {
                        if ((this.itemEntrys[i].count + count) <= 150)
                        {
                            count = 0;
                        }
                        else
                        {
                            int space = 150 - this.itemEntrys[i].count;
                            count -= space;
                        }
                        if (count <= 0)
                        {
                            return count;
                        }
                    }
                }
            }
            // With no empty slot, what is left after topping up is returned.
            if (emptyIndex < 0)
            {
                return count;
            }
            while (count > 0)
            {
                int stackCount = (count > 150) ? 150 : count;
                if (!canOverlap)
                {
                    if (stackCount > 0)
                    {
                        stackCount = 1;
                    }
                }
                count -= stackCount;
                int next = emptyIndex + 1;
                emptyIndex = -1;
                while (next < this.currentCapacity)
                {
                    if ((this.itemEntrys[next] == null) || (this.itemEntrys[next].id < 0))
                    {
                        if (emptyIndex == -1)
                        {
                            emptyIndex = next;
                            break;
                        }
                    }
                    next++;
                }
                if (emptyIndex < 0)
                {
                    return count;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Empties every usable slot, the short bar included, but leaves itemCountList as it is.
    /// RemoveAllItemCount resets the totals separately.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < this.currentCapacity; i++)
        {
            if ((this.itemEntrys[i] != null) && (this.itemEntrys[i].id >= 0))
            {
                this.itemEntrys[i] = ItemPackageEntry.emptyPackageEntry;
            }
        }
    }

    /// <summary>
    /// Bag slots are dropped at the player's position. Short-bar slots are only cleared, so an
    /// entry shared with a bag slot is dropped once, from the bag. The short bar is cleared first
    /// by swapping the reference, which leaves the shared object in its bag slot.
    /// </summary>
    public void DropoutAllItems()
    {
        for (int i = 0; i < this.currentCapacity; i++)
        {
            if ((this.itemEntrys[i] != null) && (this.itemEntrys[i].id >= 0))
            {
                if (i >= SHORT_BAR_COUNT)
                    MonoInstance<FallObjectController>.instance.DropoutItem(MonoInstance<World>.instance.player.pos, this.itemEntrys[i].id, this.itemEntrys[i].count, this.itemEntrys[i].durability);
                // The per-id total is set to zero rather than lowered by this entry's count.
                this.itemCountList[this.itemEntrys[i].id] = 0;
                this.itemEntrys[i] = ItemPackageEntry.emptyPackageEntry;
            }
        }
        MonoInstance<World>.instance.handHolder.SetHoldItem(ItemPackageEntry.emptyPackageEntry, false);
        MonoInstance<GameSceneController>.instance.uiPlaying.RefreshShortPackage();
    }
    /// <summary>
    /// Works on World's package, at the slot selected in the UI. It restores the entry to full
    /// durability, adds one to its count and adds one to the per-id total so the two stay in step.
    /// </summary>
    public void AddItemDurability()
    {
        ItemPackageEntry itemPackageEntry = MonoInstance<World>.instance.itemPackage.GetItemPackageEntry(UIPlayingItemButtonEvent.currentIndex);
        itemPackageEntry.durability = itemPackageEntry.maxDurability;
        itemPackageEntry.count += 1;
        MonoInstance<World>.instance.itemPackage.AddItemCount(itemPackageEntry.id, 1);
        NewUIPlaying._instance.RefreshShortPackage();

        if (MonoInstance<GameSceneController>.instance.uiPackage.gameObject.activeSelf)
            MonoInstance<GameSceneController>.instance.newUITabTool.RefreshPackage();

    }

    /// <summary>
    /// Refills the selected slot's item. If the icon factory prices the item at 2500 or 500, it
    /// adds the count stored in the factory's entry for that id; otherwise it adds 150. AddItem
    /// decides where the items go.
    /// </summary>
    public void AddItemNumber()
    {
        ItemPackageEntry itemPackageEntry = MonoInstance<World>.instance.itemPackage.GetItemPackageEntry(UIPlayingItemButtonEvent.currentIndex);


        if (MonoInstance<UIItemIconFactory>.instance.GetPriceById(itemPackageEntry.id) == 2500 || MonoInstance<UIItemIconFactory>.instance.GetPriceById(itemPackageEntry.id) == 500)
            MonoInstance<World>.instance.itemPackage.AddItem(itemPackageEntry.id, MonoInstance<UIItemIconFactory>.instance.textureIDEntrys[MonoInstance<UIItemIconFactory>.instance.GetIndexById(itemPackageEntry.id)].count);
        else
            MonoInstance<World>.instance.itemPackage.AddItem(itemPackageEntry.id, 150);

        if (MonoInstance<GameSceneController>.instance.uiPackage.gameObject.activeSelf)
        {
            MonoInstance<GameSceneController>.instance.newUITabFlower.RefreshPackage();
            MonoInstance<GameSceneController>.instance.newUITabFood.RefreshPackage();
            MonoInstance<GameSceneController>.instance.newUITabFurniture.RefreshPackage();
            MonoInstance<GameSceneController>.instance.newUITabItems.RefreshPackage();
        }
        NewUIPlaying._instance.RefreshShortPackage();
    }


    /// <summary>
    /// Capacity stops at 55, but the report and the item tab rebuild run even when no slot was
    /// added.
    /// </summary>
    public void Expand()
    {
        if (this.currentCapacity < 55)
        {
            this.currentCapacity++;
        }

        Platform.FlurryInventorySlot(currentCapacity);
        MonoInstance<GameSceneController>.instance.uiTabItems.InstanceNewItems();

    }

    /// <summary>
    /// Looks up the money type for buying the next slot by the current capacity. Past the end of
    /// the table, the last entry is used.
    /// </summary>
    public MoneyType GetExpandMoneyType()
    {
        if (this.currentCapacity < 0x38)
        {
            return expandMoneyType[this.currentCapacity];
        }
        return expandMoneyType[expandPrice.Length - 1];
    }

    /// <summary>
    /// Example: at capacity 20 the next slot costs 4*20*20 = 1600.
    /// </summary>
    public int GetExpandPrice()
    {
        if (this.currentCapacity < 0x38)
        {
            return expandPrice[this.currentCapacity];
        }
        return expandPrice[expandPrice.Length - 1];
    }

    /// <summary>
    /// Reads the running total rather than scanning slots. The id must be below MAX_ITEM_COUNT, or
    /// the array index throws.
    /// </summary>
    public int GetItemCount(int id)
    {
        return this.itemCountList[id];
    }

    /// <summary>
    /// Returns null for any index outside the usable capacity.
    /// </summary>
    public ItemPackageEntry GetItemPackageEntry(int index)
    {
        if ((index >= 0) && (index < this.currentCapacity))
        {
            return this.itemEntrys[index];
        }
        return null;
    }
    public bool IsItemEnough(int id, int count)
    {
        return (this.itemCountList[id] >= count);
    }

    public void RemoveAllItemCount()
    {
        Array.Clear(this.itemCountList, 0, this.itemCountList.Length);
    }

    /// <summary>
    /// Removes up to the entry's count and returns the amount removed. An entry that is emptied is
    /// passed to the hand holder. Only two ids lose their id; others keep it at count 0, so AddItem
    /// can stack into them again. If items remain in a Tool or Armor entry, its durability is reset
    /// to the material's full value.
    /// </summary>
    public int RemoveItem(ItemPackageEntry itemEntry, int count)
    {
        if (itemEntry == null)
        {
            return 0;
        }
        int removed = Mathf.Min(itemEntry.count, count);
        this.itemCountList[itemEntry.id] -= removed;
        itemEntry.count -= removed;
        if (itemEntry.count <= 0)
        {
            MonoInstance<World>.instance.handHolder.HandleRemoveItem(itemEntry);
            if (itemEntry.id == 12 || itemEntry.id == 320)
                itemEntry.id = -1;
            return removed;
        }
        ItemCommonProperty itemProperty = Item.GetItemProperty(itemEntry.id);
        if ((itemProperty != null) && ((itemProperty.itemType == ItemType.Tool || itemProperty.itemType == ItemType.Armor)))
        {
            itemEntry.durability = (itemProperty as ItemToolProperty).durability;
        }
        return removed;
    }

    /// <summary>
    /// Walks all usable slots, the short bar included, taking from each matching entry until count
    /// is used up.
    /// </summary>
    public void RemoveItem(int id, int count)
    {
        for (int i = 0; i < this.currentCapacity; i++)
        {
            if ((this.itemEntrys[i] != null) && (this.itemEntrys[i].id == id))
            {
                count -= this.RemoveItem(this.itemEntrys[i], count);
                if (count <= 0)
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Lowers the per-id total, stopping at zero.
    /// </summary>
    public void RemoveItemCount(int itemID, int count)
    {
        if (this.itemCountList != null)
        {
            this.itemCountList[itemID] -= count;
            if (this.itemCountList[itemID] < 0)
            {
                this.itemCountList[itemID] = 0;
            }
        }
    }

    /// <summary>
    /// Places the entry and by default adds its count to the per-id total. The replaced entry's
    /// count is not subtracted. Pass false to only place it.
    /// </summary>
    public void SetItemEntry(int index, ItemPackageEntry entry, bool resetItemCount = true)
    {
        this.itemEntrys[index] = entry;
        if (((resetItemCount && (entry != null)) && (entry.id >= 0)))
        {
            this.itemCountList[entry.id] += entry.count;
        }
    }

    /// <summary>
    /// Packs bag items toward the front in their order and leaves the short bar alone. searchStart
    /// only moves forward. Example: slots 6 empty, 7 A, 8 empty, 9 B become 6 A and 7 B, then the
    /// search stops.
    /// </summary>
    public void SortPackage()
    {
        int searchStart = 0;
        for (int i = SHORT_BAR_COUNT; i < (this.currentCapacity - 1); i++)
        {
            if ((this.itemEntrys[i] != null) && (this.itemEntrys[i].id >= 0))
            {
                continue;
            }
            if (searchStart < (i + 1))
            {
                searchStart = i + 1;
            }
            bool noneFound = true;
            for (int j = searchStart; j < this.currentCapacity; j++)
            {
                if ((this.itemEntrys[j] != null) && (this.itemEntrys[j].id >= 0))
                {
                    searchStart = j + 1;
                    this.itemEntrys[i] = this.itemEntrys[j];
                    this.itemEntrys[j] = ItemPackageEntry.emptyPackageEntry;
                    noneFound = false;
                    break;
                }
            }
            // No item lies past this gap, so everything after it is already empty.
            if (noneFound)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Empties one slot without changing any per-id total.
    /// </summary>
    public void ClearItemAt(int index)
    {
        if ((index >= 0) && (index < this.currentCapacity))
        {
            if ((this.itemEntrys[index] != null) && ((this.itemEntrys[index].id >= 0)))
            {
                this.itemEntrys[index] = ItemPackageEntry.emptyPackageEntry;
            }
        }
    }

    /// <summary>
    /// Puts a reference to the entry at index2 into short-bar slot index1. First it empties any
    /// short-bar slot that already holds that same object, so the object appears in the bar at most
    /// once. The entry at index2 stays where it is. When that entry's id is not positive, only the
    /// clearing happens.
    /// </summary>
    public void SwitchItem(int index1, int index2)
    {
        if ((index1 < this.currentCapacity) && (index1 < SHORT_BAR_COUNT))
        {
            if (index2 < this.currentCapacity)
            {
                for (int i = 0; i < SHORT_BAR_COUNT; i++)
                {
                    if (this.itemEntrys[i] == this.itemEntrys[index2])
                    {
                        this.itemEntrys[i] = ItemPackageEntry.emptyPackageEntry;
                    }
                }
                if (this.itemEntrys[index2].id > 0)
                {
                    this.itemEntrys[index1] = this.itemEntrys[index2];
                }
            }
        }
    }

    public ItemPackageEntry[] itemEntrys;
    /// <summary>
    /// Running count per item id, indexed by id and sized MAX_ITEM_COUNT.
    /// </summary>
    public int[] itemCountList;
    public const int MAX_ITEM_COUNT = 0x400;
    public const int MAX_CAPACITY = 200;
    public const int INIT_CAPACITY = 180;
    /// <summary>
    /// Number of usable slots, the short bar included.
    /// </summary>
    public int currentCapacity = INIT_CAPACITY;
    public const int SHORT_BAR_COUNT = 6;
    private const int MAX_OVERLAP_COUNT = 200;
    public static int[] expandPrice;
    public static MoneyType[] expandMoneyType;
    public static int IsSelected;



}
