/// <summary>
/// Crafts against the one ItemPackage given at construction, in three separate calls. IsCompoundOk
/// is true only when every material is present in its count, so it is true for a compound with no
/// materials. UseMaterials removes each material in turn. ClaimResult returns false and adds
/// nothing when CheckPackageCapacityForAddItem gives more than 0; otherwise it adds the result with
/// -1 as the third argument. Compound pairs a result entry with its material entries.
/// CompoundBundle wraps a compound with count, finished and percentage counters, which
/// NewUIConverter reads for its queue.
/// </summary>
public class ItemConverter
{
    public ItemConverter(ItemPackage itemPackage)
    {
        this.itemPackage = itemPackage;
    }

    public bool IsCompoundOk(ItemConverter.Compound c)
    {
        foreach (ItemPackageEntry material in c.materials)
        {
            if (!this.itemPackage.IsItemEnough(material.id, material.count))
            {
                return false;
            }
        }
        return true;
    }

    public void UseMaterials(ItemConverter.Compound c)
    {
        foreach (ItemPackageEntry material in c.materials)
        {
            this.itemPackage.RemoveItem(material.id, material.count);
        }
    }

    public bool ClaimResult(ItemConverter.Compound c)
    {
        if (this.itemPackage.CheckPackageCapacityForAddItem(c.result.id, c.result.count) > 0)
        {
            return false;
        }
        this.itemPackage.AddItem(c.result.id, c.result.count, -1);
        return true;
    }

    public class Compound
    {
        public Compound(ItemPackageEntry result, params ItemPackageEntry[] materials)
        {
            this.result = result;
            this.materials = materials;
        }

        public ItemPackageEntry result;
        public ItemPackageEntry[] materials;
    }

    public class CompoundBundle
    {
        public CompoundBundle(ItemConverter.Compound compound)
        {
            this.compound = compound;
        }

        public ItemConverter.Compound compound;
        public int count;
        public int finished;
        public int percentage;
    }

    protected ItemPackage itemPackage;
}
