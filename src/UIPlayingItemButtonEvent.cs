/// <summary>
/// Holds one shared static index, currentIndex, which starts at 0.
/// </summary>
public class UIPlayingItemButtonEvent
{
    public static int currentIndex;
}
