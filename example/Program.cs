// The start: it does the host's (Unity's) part only. It builds the scene's objects, starts them
// as the engine would, passes a touch to the joystick and calls the scripts, printing what they give back.
using System;
using UnityEngine;

public class Program
{
    public static void Main()
    {
        // The scene: each object woken as the engine adds it, then started.
        World world = new GameObject().AddComponent<World>();
        GameSceneController scene = new GameObject().AddComponent<GameSceneController>();
        FallObjectController fallObjects = new GameObject().AddComponent<FallObjectController>();
        new GameObject().AddComponent<TutorialManager>();
        UIItemIconFactory shop = new GameObject().AddComponent<UIItemIconFactory>();
        // The icon factory's entries act as the shop's bundles. GetPriceById returns an entry's
        // Price, and AddItemNumber refills quick slot 0 from the block 4 entry, adding that
        // entry's count of 50 as the tests expect.
        shop.textureIDEntrys = new ItemPackageEntry[] { new ItemPackageEntry(4, 50, -1, 500), new ItemPackageEntry(5, 1, -1, 20) };
        GameObject map = new GameObject();
        map.AddComponent<MapCon>();
        GameObject stick = new GameObject();
        // The stick sits at (100, 100), and touches are read as offsets from it. So (150, 150)
        // lies 50 right of and 50 above the stick.
        stick.transform.position = new Vector3(100f, 100f, 0f);
        UIEventListener listener = stick.AddComponent<UIEventListener>();
        JoyStick joyStick = stick.AddComponent<JoyStick>();
        joyStick.uiCamera = new GameObject().AddComponent<Camera>();
        joyStick.directionTr = new GameObject().transform;
        joyStick.anchorSprite = new GameObject().AddComponent<UISprite>();
        joyStick.uiJoyStick = new GameObject().AddComponent<UIPanel>();
        joyStick.Map = map;
        // Start is sent to the world before the stick. isTutorial is left false, so the package
        // starts with the kit that StartingKitOnlyOutsideTheTutorial checks.
        world.gameObject.SendMessage("Start");
        stick.SendMessage("Start");

        ItemPackage package = world.itemPackage;
        Console.WriteLine("Starting kit: block 4 x" + package.GetItemCount(4) + ", item 0x29 x" + package.GetItemCount(0x29) + ", wood sword x" + package.GetItemCount(Item.woodSword.id) + " (durability " + package.GetItemPackageEntry(package.GetItemIndex(Item.woodSword.id)).durability + ")");
        // AddItem returns how many went in. CheckPackageCapacityForAddItem returns how many of the
        // asked count would be left over, not how many would fit.
        Console.WriteLine("Picked up 20 of block 4: " + package.AddItem(4, 20, -1) + " went in, now x" + package.GetItemCount(4) + "; of 30000 more, " + package.CheckPackageCapacityForAddItem(4, 30000) + " would not fit");
        package.RemoveItem(4, 30);
        Console.WriteLine("Used 30 of block 4: x" + package.GetItemCount(4) + " left");

        package.SwitchItem(0, package.GetItemIndex(4));
        package.SwitchItem(1, package.GetItemIndex(Item.darkIronPickaxe.id));
        world.handHolder.SetHoldItem(package.GetItemPackageEntry(0), true);
        // AddItemNumber and AddItemDurability act on the quick slot named by the static
        // currentIndex, so it must be set before each call.
        UIPlayingItemButtonEvent.currentIndex = 0;
        package.AddItemNumber();
        Console.WriteLine("Quick bar slot 0 refilled from the shop bundle: x" + NewUIPlaying._instance.shortItems[0].count + ", block 4 x" + package.GetItemCount(4));
        package.GetItemPackageEntry(1).ReduceDurability();
        package.RemoveItem(package.GetItemPackageEntry(1), 1);
        UIPlayingItemButtonEvent.currentIndex = 1;
        package.AddItemDurability();
        Console.WriteLine("Broken pickaxe on slot 1 repaired: durability " + NewUIPlaying._instance.shortItems[1].durability + ", x" + package.GetItemCount(Item.darkIronPickaxe.id));
        ItemSpecific digSpeed = Item.darkIronPickaxe.property.description.specific[0];
        Console.WriteLine("Pickaxe stats: bar " + digSpeed.specificID + " filled " + digSpeed.fillAmount);
        // The 30-slot chest grows to 31. Since AddItem fills from slot 6 at 150 a stack, as the
        // tests check, it takes (31 − 6) × 150 = 3750 of the 30000.
        ItemPackage chest = new ItemPackage(30);
        chest.Expand();
        Console.WriteLine("Chest expanded to " + chest.currentCapacity + " slots, holds " + chest.AddItem(4, 30000, -1) + " of block 4; next slot costs " + chest.GetExpandPrice() + " " + chest.GetExpandMoneyType());

        ItemTimedConverter converter = new ItemTimedConverter(package);
        // The first entry is what the compound makes and the second is what it costs.
        // AddAndUseCompound takes 2 of block 5 from the package.
        ItemConverter.Compound glass = new ItemConverter.Compound(new ItemPackageEntry(0x43, 1), new ItemPackageEntry(5, 2));
        converter.AddAndUseCompound(glass);
        // Fuel is set before the first tick. The tests expect tick 1 to report Start and use the
        // one fuel unit, and 10 ticks in all to finish one compound.
        converter.energyItemId = Item.coal.id;
        converter.energyCount = 1;
        // The window is given the converter and switched on before ticking, as the converter test
        // does, so its fuel and queue figures are filled in.
        scene.uiConverter.itemConverter = converter;
        scene.uiConverter.gameObject.SetActive(true);
        Console.WriteLine("Converter: " + converter.UpdateTick(1) + ", then " + converter.UpdateTick(9) + "; window shows fuel x" + scene.uiConverter.fuelCount + ", finished " + scene.uiConverter.queueFinished[0]);
        converter.ClaimAndRemoveCompound(0);
        Console.WriteLine("Claimed: item 0x43 x" + package.GetItemCount(0x43) + ", block 5 x" + package.GetItemCount(5));

        UICamera.currentTouch = new UICamera.MouseOrTouch();
        UICamera.currentTouch.pos = new Vector2(150f, 150f);
        UICamera.currentTouchID = 1;
        // NGUI's delegates are called directly here. The touch position and ID must be set first,
        // because the joystick reads them from UICamera.
        listener.onPress(stick, true);
        Console.WriteLine("Joystick pressed at (150, 150): arrow at " + joyStick.directionTr.localRotation.eulerAngles.z + " degrees, map move (" + MapCon._instance.move.x + ", " + MapCon._instance.move.y + ")");
        UICamera.currentTouch.pos = new Vector2(100f, 40f);
        // The delta (-50, -110) is the step from (150, 150) to (100, 40). The new position is set
        // before the call, leaving the touch 60 below the stick.
        listener.onDrag(stick, new Vector2(-50f, -110f));
        Console.WriteLine("Dragged to (100, 40): arrow at " + joyStick.directionTr.localRotation.eulerAngles.z + " degrees, map move (" + MapCon._instance.move.x + ", " + MapCon._instance.move.y + ")");
        // Releasing hides the anchor and sets the map's move back to zero.
        listener.onPress(stick, false);
        Console.WriteLine("Released: anchor shown " + joyStick.anchorSprite.enabled + ", map move (" + MapCon._instance.move.x + ", " + MapCon._instance.move.y + ")");

        KillCounter killCounter = new KillCounter();
        killCounter.AddKillCount(3);
        // With the seed fixed, the printed depth for these coordinates is the same on every run.
        LCG.SetSeed(42);
        Console.WriteLine("Kills of monster 3: " + killCounter.GetKillCount(3) + "; random depth at block (1, 2): " + LCG.RandomDepth(0, 0, 1, 2));

        world.player.pos = new Vector3(5f, 6f, 7f);
        // Counting fallItems before and after the death gives the number of stacks it dropped. An
        // entry held on both a quick slot and the package is dropped only once.
        int kinds = fallObjects.fallItems.Count;
        package.DropoutAllItems();
        Console.WriteLine("Died at (5, 6, 7): " + (fallObjects.fallItems.Count - kinds) + " stacks dropped; block 4 left x" + package.GetItemCount(4) + ", hand holds " + world.handHolder.holdItem.id);
    }
}
