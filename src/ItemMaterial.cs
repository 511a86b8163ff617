/// <summary>
/// Names tool materials; their order, Wood 0 and DarkIron 1, indexes BlockRemover's speed table.
/// </summary>
public enum ItemMaterial
{
    Wood,
    DarkIron
}
