/// <summary>
/// An integer x, y, z triple, used as a converter's position.
/// </summary>
public struct Vector3i
{
    public Vector3i(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public int x;
    public int y;
    public int z;
}
