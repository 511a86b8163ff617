/*
 * Holds the shared data of one item kind: its type, whether stacks can overlap, its fuel energy
 * and a description. SetDescription returns the same object, which lets Item.Register set the
 * description inline while registering, and subclasses may override it.
 */
using System.Collections.Generic;

public class ItemCommonProperty
{
    public ItemCommonProperty(ItemType itemType, bool canOverlap, int fuelEnergy)
    {
        this.itemType = itemType;
        this.canOverlap = canOverlap;
        this.fuelEnergy = fuelEnergy;
    }

    public virtual ItemCommonProperty SetDescription(ItemCommonProperty.ItemDescription description)
    {
        this.description = description;
        return this;
    }

    public class ItemDescription
    {
        public List<ItemSpecific> specific;
    }

    public ItemType itemType;
    public bool canOverlap;
    public int fuelEnergy;
    public ItemCommonProperty.ItemDescription description;
}
