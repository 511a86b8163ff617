/*
 * Describes a tool or piece of armor: its tool kind, material, damage and defense. Durability
 * comes from a static table indexed by material, which SetDurability must fill before durability
 * is read. SetDescription builds the list of stat entries shown with the item.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemToolProperty : ItemCommonProperty
{
    public ItemToolProperty(ItemType itemType, ToolType toolType, ItemMaterial itemMaterial, int damage = 0, int defense = 0)
        : base(itemType, false, 0)
    {
        this.toolType = toolType;
        this.itemMaterial = itemMaterial;
        this.damage = damage;
        this.defense = defense;
    }

    public override ItemCommonProperty SetDescription(ItemCommonProperty.ItemDescription description)
    {
        this.description = description;
        List<ItemSpecific> list = new List<ItemSpecific>();
        // Only tool types ordered before Bare can add a speed entry. Three of them map to fixed
        // ids with the material's speed-up from BlockRemover, and the others add nothing.
        if (this.toolType < ToolType.Bare)
        {
            int specificID = -1;
            switch (this.toolType)
            {
                case ToolType.Saw:
                    specificID = 2;
                    break;

                case ToolType.Pickaxe:
                    specificID = 4;
                    break;

                case ToolType.Reversed:
                    specificID = 3;
                    break;
            }
            if (specificID >= 0)
                list.Add(new ItemSpecific(specificID, BlockRemover.GetMaterialSpeedUp(this.itemMaterial)));
        }

        // Damage and defense are listed only when positive.
        if (this.damage > 0f)
            list.Add(new ItemSpecific(5, this.damage));

        if (this.defense > 0)
            list.Add(new ItemSpecific(0, this.defense));

        description.specific = list;
        return this;
    }

    public static void SetDurability(int[] materialDurability)
    {
        ItemToolProperty.durabilityList = materialDurability;
    }

    public int durability
    {
        get
        {
            // The material's enum value is the table index.
            return ItemToolProperty.durabilityList[(int)this.itemMaterial];
        }
    }

    public ItemMaterial itemMaterial;
    public ToolType toolType;
    public float damage;
    public int defense;
    private static int[] durabilityList;

}
