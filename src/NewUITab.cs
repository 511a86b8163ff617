/*
 * Each refresh replaces items with a new array sized to the package's currentCapacity, with each
 * slot a new entry that Clone fills from the matching package slot.
 */
using UnityEngine;

public class NewUITab : MonoBehaviour
{
    public void RefreshPackage()
    {
        ItemPackage itemPackage = MonoInstance<World>.instance.itemPackage;
        this.items = new ItemPackageEntry[itemPackage.currentCapacity];
        for (int i = 0; i < itemPackage.currentCapacity; i++)
        {
            this.items[i] = new ItemPackageEntry();
            this.items[i].Clone(itemPackage.GetItemPackageEntry(i));
        }
    }

    public ItemPackageEntry[] items;
}
