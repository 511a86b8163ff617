/// <summary>
/// Looks up a speed factor by ItemMaterial index: Wood gives 2, DarkIron 8.
/// </summary>
public class BlockRemover
{
    public static float GetMaterialSpeedUp(ItemMaterial material)
    {
        return BlockRemover.materialSpeedUp[(int)material];
    }

    private static float[] materialSpeedUp = new float[] { 2f, 8f };
}
