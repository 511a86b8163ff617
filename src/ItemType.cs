/// <summary>
/// Item kinds: tool, armor and fuel.
/// </summary>
public enum ItemType
{
    Tool,
    Armor,
    Fuel
}
