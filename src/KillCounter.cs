/// <summary>
/// Counts kills per id in 19 slots, and ids outside 0 to 18 throw IndexOutOfRangeException.
/// </summary>
public class KillCounter
{
    public KillCounter()
    {
        this.killCount = new int[0x13];
    }

    public void AddKillCount(int id)
    {
        this.killCount[id]++;
    }

    public int GetKillCount(int id)
    {
        return this.killCount[id];
    }

    public int[] killCount;
}
