// Stand-in for the game's analytics plug-in (Flurry), which can't be had here:
// it writes each event to the console instead of sending it.
using System;

public static class Platform
{
    public static void FlurryInventorySlot(int slot)
    {
        Console.WriteLine("Flurry event: InventorySlot " + slot);
    }
}
