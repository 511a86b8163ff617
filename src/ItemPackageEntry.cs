/*
 * Holds an item's id, count, durability, maximum durability and price. The constructors chain, so
 * each overload fills the fields of the shorter one before adding its own. A shared static entry
 * has id, count, durability and Price set to -1.
 */
using UnityEngine;

public class ItemPackageEntry
{
    /// <summary>
    /// Copies id, count and both durability fields from other, but not Price, so this entry keeps
    /// its own Price.
    /// </summary>
    public void Clone(ItemPackageEntry other)
    {
        this.id = other.id;
        this.count = other.count;
        this.durability = other.durability;
        this.maxDurability = other.maxDurability;
    }

    public ItemPackageEntry()
    {
    }

    public ItemPackageEntry(int id, int count)
    {
        this.id = id;
        this.count = count;
    }
    public ItemPackageEntry(int id, int count, int durability) : this(id, count)
    {
        this.durability = durability;
    }
    public ItemPackageEntry(int id, int count, int durability, int price) : this(id, count, durability)
    {
        this.Price = price;
    }

    public void ReduceDurability()
    {
        // Lowers durability by one but never below 0, so a call at 0 leaves it at 0.
        this.durability = Mathf.Max(this.durability - 1, 0);
    }

    public int id;
    public int count;
    public int durability;
    public int maxDurability;

    public int Price;

    /// <summary>
    /// maxDurability stays 0 here, since no constructor sets it.
    /// </summary>
    public static readonly ItemPackageEntry emptyPackageEntry = new ItemPackageEntry(-1, -1, -1, -1);

}
