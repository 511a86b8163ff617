/// <summary>
/// MonoInstance singleton whose flag is set once a timed converter finishes a compound.
/// </summary>
public class TutorialManager : MonoInstance<TutorialManager>
{
    public bool IsConverterFinished;
}
