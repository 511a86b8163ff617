/*
 * Holds the World singleton's package capacity as a slot count, read again each time
 * InstanceNewItems runs.
 */
using UnityEngine;

public class UITabItems : MonoBehaviour
{
    public void InstanceNewItems()
    {
        this.slotCount = MonoInstance<World>.instance.itemPackage.currentCapacity;
    }

    public int slotCount;
}
