/*
 * Tests small classes that need no scene: KillCounter, the LCG random source, and
 * ItemPackageEntry's copy and wear.
 */
using UnityEngine;
using Xunit;

public class PlainClassTests
{
    [Fact]
    public void KillsAreCountedPerMonsterKind()
    {
        KillCounter counter = new KillCounter();
        // Counts are kept per monster kind, and a kind never killed reads 0.
        counter.AddKillCount(2);
        counter.AddKillCount(2);
        counter.AddKillCount(18);
        Assert.Equal(2, counter.GetKillCount(2));
        Assert.Equal(1, counter.GetKillCount(18));
        Assert.Equal(0, counter.GetKillCount(0));
    }

    [Fact]
    public void SameSeedAndBlockGiveTheSamePositionAndDepth()
    {
        // The same seed and block coordinates give the same position and depth, and a new seed
        // gives a new depth. Each read of UpdateLCG advances it, so two reads differ.
        LCG.SetSeed(7);
        Vector2 position = LCG.GenerateBlockLocalRandomPos(1, 2, 3, 4);
        int depth = LCG.RandomDepth(1, 2, 3, 4);
        Assert.Equal(position, LCG.GenerateBlockLocalRandomPos(1, 2, 3, 4));
        Assert.Equal(depth, LCG.RandomDepth(1, 2, 3, 4));
        LCG.SetSeed(8);
        Assert.NotEqual(depth, LCG.RandomDepth(1, 2, 3, 4));
        Assert.NotEqual(LCG.UpdateLCG, LCG.UpdateLCG);
    }

    [Fact]
    public void CloneCopiesAnEntryAndDurabilityStopsAtZero()
    {
        // Clone copies count and maxDurability. Two wears from durability 1 stop at 0 while the
        // source keeps 1, so the copy holds its own values.
        ItemPackageEntry entry = new ItemPackageEntry(3, 4, 1);
        entry.maxDurability = 9;
        ItemPackageEntry copy = new ItemPackageEntry();
        copy.Clone(entry);
        copy.ReduceDurability();
        copy.ReduceDurability();
        Assert.Equal(0, copy.durability);
        Assert.Equal(4, copy.count);
        Assert.Equal(9, copy.maxDurability);
        Assert.Equal(1, entry.durability);
    }
}
