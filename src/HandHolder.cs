/// <summary>
/// Tracks the item in hand; HandleRemoveItem resets it to the empty entry only when the removed
/// entry equals the held one, and leaves it unchanged otherwise.
/// </summary>
public class HandHolder
{
    public void SetHoldItem(ItemPackageEntry entry, bool animate)
    {
        this.holdItem = entry;
    }

    public void HandleRemoveItem(ItemPackageEntry entry)
    {
        if (this.holdItem == entry)
        {
            this.SetHoldItem(ItemPackageEntry.emptyPackageEntry, false);
        }
    }

    public ItemPackageEntry holdItem = ItemPackageEntry.emptyPackageEntry;
}
