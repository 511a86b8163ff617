/*
 * Mirrors the first SHORT_BAR_COUNT package slots into shortItems. Each refresh gives every slot a
 * new entry, which Clone fills from that package slot. World.instance and its itemPackage must
 * exist before this runs.
 */
using UnityEngine;

public class NewUIPlaying : MonoBehaviour
{
    private void Awake()
    {
        NewUIPlaying._instance = this;
    }

    public void RefreshShortPackage()
    {
        for (int i = 0; i < ItemPackage.SHORT_BAR_COUNT; i++)
        {
            this.shortItems[i] = new ItemPackageEntry();
            this.shortItems[i].Clone(MonoInstance<World>.instance.itemPackage.GetItemPackageEntry(i));
        }
    }

    public static NewUIPlaying _instance;
    public ItemPackageEntry[] shortItems = new ItemPackageEntry[ItemPackage.SHORT_BAR_COUNT];
}
