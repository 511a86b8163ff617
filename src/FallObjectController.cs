/*
 * Records dropped items for later use: each DropoutItem call appends the new entry and its
 * position to two parallel lists, so index i in one matches index i in the other.
 */
using System.Collections.Generic;
using UnityEngine;

public class FallObjectController : MonoInstance<FallObjectController>
{
    public void DropoutItem(Vector3 pos, int id, int count, int durability)
    {
        this.fallItems.Add(new ItemPackageEntry(id, count, durability));
        this.fallPositions.Add(pos);
    }

    public List<ItemPackageEntry> fallItems = new List<ItemPackageEntry>();
    public List<Vector3> fallPositions = new List<Vector3>();
}
