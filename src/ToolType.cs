/// <summary>
/// Tool kinds, including Reversed and Bare besides saw, pickaxe and sword.
/// </summary>
public enum ToolType
{
    Saw,
    Pickaxe,
    Reversed,
    Sword,
    Bare
}
