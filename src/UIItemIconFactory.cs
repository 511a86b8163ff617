/// <summary>
/// Looks up shop bundles by item id. GetIndexById scans the array and returns -1 when the id is
/// absent; GetPriceById returns that entry's Price, or 0 for an unknown id.
/// </summary>
public class UIItemIconFactory : MonoInstance<UIItemIconFactory>
{
    public int GetIndexById(int id)
    {
        for (int i = 0; i < this.textureIDEntrys.Length; i++)
        {
            if (this.textureIDEntrys[i].id == id)
            {
                return i;
            }
        }
        return -1;
    }

    public int GetPriceById(int id)
    {
        int index = this.GetIndexById(id);
        return (index >= 0) ? this.textureIDEntrys[index].Price : 0;
    }

    public ItemPackageEntry[] textureIDEntrys = new ItemPackageEntry[0];
}
