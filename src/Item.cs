/// <summary>
/// Keeps a static registry of item definitions indexed by id, in an array sized by
/// ItemPackage.MAX_ITEM_COUNT. The static constructor first gives durabilities to ItemToolProperty,
/// then registers the wood sword (0x100), dark-iron pickaxe (0x101) and coal (0x102). Register
/// attaches a new description to each property and stores the Item at its id, so an id past the
/// array's end throws. GetItem returns null for an out-of-range id or an unregistered slot, and
/// GetItemProperty passes that null on.
/// </summary>
public class Item
{
    static Item()
    {
        ItemToolProperty.SetDurability(new int[] { 60, 1500 });
        Item.woodSword = Item.Register(0x100, new ItemToolProperty(ItemType.Tool, ToolType.Sword, ItemMaterial.Wood, 4));
        Item.darkIronPickaxe = Item.Register(0x101, new ItemToolProperty(ItemType.Tool, ToolType.Pickaxe, ItemMaterial.DarkIron));
        Item.coal = Item.Register(0x102, new ItemCommonProperty(ItemType.Fuel, true, 40));
    }

    public Item(int id, ItemCommonProperty property)
    {
        this.id = id;
        this.canOverlap = property.canOverlap;
        this.property = property;
    }

    private static Item Register(int id, ItemCommonProperty property)
    {
        Item.items[id] = new Item(id, property.SetDescription(new ItemCommonProperty.ItemDescription()));
        return Item.items[id];
    }

    public static Item GetItem(int id)
    {
        if ((id >= 0) && (id < Item.items.Length))
        {
            return Item.items[id];
        }
        return null;
    }

    public static ItemCommonProperty GetItemProperty(int id)
    {
        Item item = Item.GetItem(id);
        return (item != null) ? item.property : null;
    }

    public int id;
    public bool canOverlap;
    public ItemCommonProperty property;
    public static Item woodSword;
    public static Item darkIronPickaxe;
    public static Item coal;
    private static Item[] items = new Item[ItemPackage.MAX_ITEM_COUNT];
}
