/*
 * Tests item properties: the stat bars a tool's description gets from its tool type and material,
 * durability shared by material, lookups of unknown ids, and how an ItemSpecific turns a value
 * into a bar fill.
 */
using Xunit;

public class ItemTests
{
    [Fact]
    public void ToolsGetStatBarsAndTheirMaterialsDurability()
    {
        ItemToolProperty pickaxe = (ItemToolProperty)Item.GetItemProperty(Item.darkIronPickaxe.id);
        ItemSpecific digSpeed = Assert.Single(pickaxe.description.specific);
        Assert.Equal(4, digSpeed.specificID);
        // The pickaxe has one bar, id 4, filled to its material's speed-up divided by 15.
        Assert.Equal(BlockRemover.GetMaterialSpeedUp(ItemMaterial.DarkIron) / 15f, digSpeed.fillAmount);
        ItemToolProperty sword = (ItemToolProperty)Item.GetItemProperty(Item.woodSword.id);
        Assert.Equal(5, Assert.Single(sword.description.specific).specificID);
        // A saw's first bar has id 2 and its second fills to 0.3. Durability goes by material, so
        // a wooden saw matches the wooden sword and not the dark iron pickaxe.
        ItemToolProperty saw = new ItemToolProperty(ItemType.Tool, ToolType.Saw, ItemMaterial.Wood, 0, 6);
        saw.SetDescription(new ItemCommonProperty.ItemDescription());
        Assert.Equal(2, saw.description.specific[0].specificID);
        Assert.Equal(0.3f, saw.description.specific[1].fillAmount);
        Assert.Equal(sword.durability, saw.durability);
        Assert.NotEqual(sword.durability, pickaxe.durability);
    }

    [Fact]
    public void UnknownIdHasNoItemAndNoProperty()
    {
        // Id 4 has no item, and id -1 has no property.
        Assert.Null(Item.GetItem(4));
        Assert.Null(Item.GetItemProperty(-1));
    }

    [Fact]
    public void ItemSpecificFillsAgainstItsMaximum()
    {
        // The same value of 10 fills half a bar for id 0 and none for id 7.
        Assert.Equal(0.5f, new ItemSpecific(0, 10f).fillAmount);
        Assert.Equal(0f, new ItemSpecific(7, 10f).fillAmount);
    }
}
