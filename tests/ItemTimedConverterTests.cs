/*
 * Tests ItemTimedConverter against the loaded scene's package. Queuing a compound pays its cost
 * from the package, UpdateTick advances the queue while fuel lasts and reports the stage, and
 * claiming moves finished results back into the package. The tests also check the queue's limits,
 * its paid expansion, and claiming into a full package.
 */
using Xunit;

public class ItemTimedConverterTests
{
    /// <summary>
    /// The first entry is the product and the second the cost, so 10 of block 5 pay for five of
    /// these.
    /// </summary>
    private static ItemConverter.Compound glass = new ItemConverter.Compound(new ItemPackageEntry(0x43, 1), new ItemPackageEntry(5, 2));

    /// <summary>
    /// Gives a converter one unit of coal as its energy.
    /// </summary>
    private static ItemTimedConverter Fuelled(World world)
    {
        ItemTimedConverter converter = new ItemTimedConverter(world.itemPackage);
        converter.energyItemId = Item.coal.id;
        converter.energyCount = 1;
        return converter;
    }

    [Fact]
    public void CompoundsCookOverTicksUntilTheFuelRunsOut()
    {
        World world = Scene.Load(true);
        NewUIConverter window = MonoInstance<GameSceneController>.instance.uiConverter;
        world.itemPackage.AddItem(5, 10, -1);
        ItemTimedConverter converter = Fuelled(world);
        for (int i = 0; i < 5; i++)
        {
            // Each compound takes 2 of block 5, so the sixth is refused.
            Assert.True(converter.AddAndUseCompound(glass));
        }
        Assert.False(converter.AddAndUseCompound(glass));
        window.itemConverter = converter;
        window.gameObject.SetActive(true);
        // The first tick starts cooking and uses the only fuel unit, so the window shows fuel 0.
        // After 9 more ticks, one compound is finished, the next is at 0 percent, and the tutorial
        // flag is set.
        Assert.Equal(ItemTimedConverter.ConverterProcessingType.Start, converter.UpdateTick(1));
        Assert.Equal(0, window.fuelCount);
        Assert.Equal(ItemTimedConverter.ConverterProcessingType.Stationary, converter.UpdateTick(9));
        Assert.Equal(1, window.queueFinished[0]);
        Assert.Equal(0, window.queuePercentages[0]);
        Assert.True(MonoInstance<TutorialManager>.instance.IsConverterFinished);
        // A long tick ends processing once the fuel is out. Claiming puts the 4 finished results
        // into the package and leaves one compound queued.
        Assert.Equal(ItemTimedConverter.ConverterProcessingType.End, converter.UpdateTick(100));
        Assert.True(converter.ClaimAndRemoveCompound(0));
        Assert.Equal(4, world.itemPackage.GetItemCount(0x43));
        Assert.Equal(1, converter.GetCurrentCompounds()[0].count);
    }

    [Fact]
    public void QueueTakesOneKindUntilExpandedAndSixteenOfAKind()
    {
        World world = Scene.Load(true);
        world.itemPackage.AddItem(5, 2, -1);
        world.itemPackage.AddItem(4, 1, -1);
        ItemConverter.Compound brick = new ItemConverter.Compound(new ItemPackageEntry(0x45, 1), new ItemPackageEntry(4, 1));
        ItemTimedConverter converter = new ItemTimedConverter(world.itemPackage);
        // A queue takes 16 of one kind. A 17th is refused, and so is a second kind.
        for (int i = 0; i < 16; i++)
        {
            Assert.True(converter.AddCompound(glass));
        }
        Assert.False(converter.AddCompound(glass));
        Assert.False(converter.AddCompound(brick));
        // The first expansion costs 4 gems. AddActivedQueueCount returns false once no more queues
        // can open, here at 11; the price then reads 0, and the brick gets a queue of its own.
        Assert.Equal(4, converter.GetExpandPrice());
        Assert.Equal(MoneyType.Gem, converter.GetExpandMoneyType());
        while (converter.AddActivedQueueCount())
        {
        }
        Assert.Equal(11, converter.GetActivedQueueCount());
        Assert.Equal(0, converter.GetExpandPrice());
        Assert.True(converter.AddCompound(brick));
        converter.Clear();
        Assert.Empty(converter.GetCurrentCompounds());
        // After SetPosition to (1, -1, 2), IsConverterExist reports false.
        converter.SetPosition(new Vector3i(1, -1, 2));
        Assert.False(converter.IsConverterExist());
    }

    [Fact]
    public void ClaimIntoAFullPackageShowsPackageFullAndKeepsTheResult()
    {
        World world = Scene.Load(true);
        world.itemPackage.AddItem(5, 2, -1);
        ItemTimedConverter converter = Fuelled(world);
        converter.AddAndUseCompound(glass);
        converter.UpdateTick(10);
        // Filling the package after the compound finished means the claim can't be stored.
        // ClaimAndRemoveCompound still returns true, the message window shows the package-full
        // text, and the result stays finished in the queue.
        world.itemPackage.AddItem(4, 30000, -1);
        Assert.True(converter.ClaimAndRemoveCompound(0));
        Assert.Equal(GlobalStringManager.dict["error_package_full"], MonoInstance<GameSceneController>.instance.uiMessage.errorMessage);
        Assert.Equal(1, converter.GetCurrentCompounds()[0].finished);
    }
}
