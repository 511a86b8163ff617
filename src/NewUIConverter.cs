/*
 * Copies converter state into fields for display. RefreshFuel reads energyCount, so itemConverter
 * must be set first. The queue refreshes build new lists, in bundle order, of each bundle's
 * finished count or percentage.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewUIConverter : MonoBehaviour
{
    public void RefreshFuel()
    {
        this.fuelCount = this.itemConverter.energyCount;
    }

    public void RefreshQueue(List<ItemConverter.CompoundBundle> compounds)
    {
        this.queueFinished = compounds.ConvertAll(bundle => bundle.finished);
    }

    public void RefreshQueuePercentage(List<ItemConverter.CompoundBundle> compounds)
    {
        this.queuePercentages = compounds.ConvertAll(bundle => bundle.percentage);
    }

    public ItemTimedConverter itemConverter;
    public int fuelCount;
    public List<int> queueFinished;
    public List<int> queuePercentages;
}
