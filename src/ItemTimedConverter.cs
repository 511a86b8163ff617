/*
 * Runs a fuel-driven crafting queue tied to a world position. Bundles of a compound are queued up
 * to activedQueueCount, and each tick moves every unfinished bundle forward one step while fuel
 * lasts. Finished units are handed out through the base class's ClaimResult. Fuel is energyCount
 * items of energyItemId plus leftEnergy units left from the item being burned, and each bundle
 * step uses one unit. UpdateTick returns Start or End when burning begins or stops between calls
 * and Stationary otherwise; it also refreshes the converter UI when that UI shows this instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemTimedConverter:ItemConverter
{
    public ItemTimedConverter(ItemPackage _itemPackage) : base(_itemPackage)
    {
        // The tables are shared by all instances and built by the first construction. Queue slot i
        // costs 4*i*i, and its money type alternates with parity, across 11 entries.
        if (ItemTimedConverter.expandPrice == null)
        {
            ItemTimedConverter.expandPrice = new int[MAX_QUEUE_COUNT];
            for (int i = 0; i < MAX_QUEUE_COUNT; i++)
            {
                ItemTimedConverter.expandPrice[i] = i * i * 4;
            }
        }
        if (ItemTimedConverter.expandMoneyType == null)
        {
            ItemTimedConverter.expandMoneyType = new MoneyType[MAX_QUEUE_COUNT];
            for (int j = 0; j < MAX_QUEUE_COUNT; j++)
            {
                ItemTimedConverter.expandMoneyType[j] = (MoneyType)(j & 1);
            }
        }
    }

    public List<ItemConverter.CompoundBundle> GetCurrentCompounds()
    {
        return this.compoundBundleQueue;
    }

    /// <summary>
    /// Appends the bundle as it is, without merging it with a bundle for the same compound. Returns
    /// false when every active slot is taken.
    /// </summary>
    public bool AddCompoundBundle(ItemConverter.CompoundBundle cBundle)
    {
        if (this.compoundBundleQueue.Count < this.activedQueueCount)
        {
            this.compoundBundleQueue.Add(cBundle);
            return true;
        }
        return false;
    }

    public void Clear()
    {
        this.compoundBundleQueue.Clear();
        this.leftEnergy = 0;
        this.energyItemId = -1;
        this.energyCount = 0;
        this.isLastUpdateBurning = false;
    }

    public bool AddActivedQueueCount()
    {
        if (this.activedQueueCount < MAX_QUEUE_COUNT)
        {
            this.activedQueueCount++;
            return true;
        }
        return false;
    }

    /// <summary>
    /// A negative y is read as having no converter placed.
    /// </summary>
    public bool IsConverterExist()
    {
        return (this.pos.y >= 0);
    }

    /// <summary>
    /// Materials are used only after the compound was accepted into the queue.
    /// </summary>
    public bool AddAndUseCompound(ItemConverter.Compound c)
    {
        if (this.AddCompound(c))
        {
            this.UseMaterials(c);
            return true;
        }
        return false;
    }

    /// <summary>
    /// If the base class accepts the compound, it is added to the bundle for the same compound
    /// object, up to 16 units, with false returned at that cap. Otherwise a new bundle is started
    /// when a queue slot is free. Materials are not used here.
    /// </summary>
    public bool AddCompound(ItemConverter.Compound c)
    {
        if (base.IsCompoundOk(c))
        {
            for (int i = 0; i < this.compoundBundleQueue.Count; i++)
            {
                ItemConverter.CompoundBundle entry = this.compoundBundleQueue[i];
                if (entry.compound == c)
                {
                    if (entry.count < 0x10)
                    {
                        entry.count++;
                        return true;
                    }
                    return false;
                }
            }
            if (this.compoundBundleQueue.Count < this.activedQueueCount)
            {
                ItemConverter.CompoundBundle bundle = new ItemConverter.CompoundBundle(c);
                bundle.count++;
                bundle.finished = 0;
                bundle.percentage = 0;
                this.compoundBundleQueue.Add(bundle);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Claims finished units one at a time until ClaimResult fails. count and finished both drop by
    /// the number claimed, and the bundle is removed when count reaches 0. Example: count 5 and
    /// finished 3 with room for 2 become count 3 and finished 1. It returns true even when nothing
    /// was claimed.
    /// </summary>
    public bool ClaimAndRemoveCompound(int index)
    {
        if (index >= this.compoundBundleQueue.Count)
        {
            return false;
        }
        ItemConverter.CompoundBundle bundle = this.compoundBundleQueue[index];
        if (bundle.finished == 0)
        {
            return false;
        }
        int claimed = 0;
        for (int i = 0; i < bundle.finished; i++)
        {
            if (!this.ClaimResult(bundle.compound))
            {
                break;
            }
            claimed++;
        }
        if (claimed == 0)
        {
            MonoInstance<GameSceneController>.instance.uiMessage.ShowErrorMessage(GlobalStringManager.dict["error_package_full"]);
        }
        bundle.count = Mathf.Max(0, bundle.count - claimed);
        bundle.finished -= claimed;
        if (bundle.count == 0)
        {
            this.compoundBundleQueue.RemoveAt(index);
        }
        return true;
    }

    public Vector3i GetPosition()
    {
        return this.pos;
    }
    /// <summary>
    /// Each tick, every bundle with unfinished units uses one fuel unit and gains one percentage
    /// step, and 10 steps finish a unit. Example: 30 energy with two active bundles lasts 15 ticks,
    /// and each bundle finishes a unit every 10 ticks.
    /// </summary>
    public ConverterProcessingType UpdateTick(int passedTicks)
    {
        if (((this.leftEnergy > 0) || (this.energyCount > 0)))
        {
            if (passedTicks > 0)
            {
                NewUIConverter uiConverter = MonoInstance<GameSceneController>.instance.uiConverter;
                bool fuelChanged = false;
                bool queueChanged = false;
                bool percentageChanged = false;
                int consumed = 0;
                for (int i = 0; i < passedTicks; i++)
                {
                    for (int j = 0; j < this.compoundBundleQueue.Count; j++)
                    {
                        if (this.compoundBundleQueue[j].count > this.compoundBundleQueue[j].finished)
                        {
                            if (this.leftEnergy <= 0)
                            {
                                if (this.energyCount <= 0)
                                {
                                    // This only leaves the bundle loop. The check after the loop
                                    // stops the ticks once both leftEnergy and energyCount are
                                    // spent.
                                    break;
                                }
                                this.energyCount--;
                                // A fresh fuel item refills leftEnergy with its fuelEnergy. Once
                                // the last one is taken, energyItemId is cleared.
                                this.leftEnergy = Item.GetItemProperty(this.energyItemId).fuelEnergy;
                                if (this.energyCount <= 0)
                                {
                                    this.energyItemId = -1;
                                }
                                fuelChanged = true;
                            }
                            consumed++;
                            this.leftEnergy--;
                            this.compoundBundleQueue[j].percentage++;
                            if (this.compoundBundleQueue[j].percentage >= 10)
                            {
                                this.compoundBundleQueue[j].percentage = 0;
                                this.compoundBundleQueue[j].finished++;
                                queueChanged = true;
                            }
                            percentageChanged = true;
                        }
                    }
                    if ((this.leftEnergy <= 0) && (this.energyCount <= 0))
                    {
                        break;
                    }
                }
                // When fuel is burning but no bundle used any, one unit burns off per call,
                // whatever passedTicks is.
                if ((consumed == 0) && (this.leftEnergy > 0))
                {
                    this.leftEnergy--;
                }
                if (queueChanged && MonoInstance<World>.instance.isTutorial)
                {
                    MonoInstance<TutorialManager>.instance.IsConverterFinished = true;
                }
                if (uiConverter.gameObject.active && (uiConverter.itemConverter == this))
                {
                    if (fuelChanged)
                    {
                        uiConverter.RefreshFuel();
                    }
                    if (queueChanged)
                    {
                        uiConverter.RefreshQueue(this.GetCurrentCompounds());
                    }
                    if (percentageChanged)
                    {
                        uiConverter.RefreshQueuePercentage(this.GetCurrentCompounds());
                    }
                }
                // Start and End compare against the burning state seen by the previous call.
                if (!this.isLastUpdateBurning && (this.leftEnergy > 0))
                {
                    this.isLastUpdateBurning = true;
                    return ConverterProcessingType.Start;
                }
                if (this.isLastUpdateBurning && (this.leftEnergy <= 0))
                {
                    this.isLastUpdateBurning = false;
                    return ConverterProcessingType.End;
                }
            }
        }
        return ConverterProcessingType.Stationary;
    }

    public void SetPosition(Vector3i vec)
    {
        this.pos = vec;
    }

    public int GetActivedQueueCount()
    {
        return this.activedQueueCount;
    }

    public MoneyType GetExpandMoneyType()
    {
        if (this.activedQueueCount < MAX_QUEUE_COUNT)
        {
            return ItemTimedConverter.expandMoneyType[this.activedQueueCount];
        }
        return MoneyType.Coin;
    }

    public int GetExpandPrice()
    {
        if (this.activedQueueCount < MAX_QUEUE_COUNT)
        {
            return ItemTimedConverter.expandPrice[this.activedQueueCount];
        }
        return 0;
    }

    public int GetMaxQueueCount()
    {
        return MAX_QUEUE_COUNT;
    }

    public bool IsFuelBurning()
    {
        return (this.leftEnergy > 0);
    }

    public enum ConverterProcessingType
    {
        Start,
        Stationary,
        End
    }

    private bool isLastUpdateBurning;
    private const int MAX_QUEUE_COUNT = 0xb;
    private int activedQueueCount = 1;
    private List<ItemConverter.CompoundBundle> compoundBundleQueue = new List<ItemConverter.CompoundBundle>();
    public int energyItemId = -1;
    private static int[] expandPrice;
    private static MoneyType[] expandMoneyType;
    private Vector3i pos;
    public int energyCount;
    public int leftEnergy;
}
