using UnityEngine;
using Xunit;

// The scene's singletons are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The world is started only after the other components are added, as the host does.
/// </summary>
public static class Scene
{
    // Builds the scene's objects as the host does, then starts the world.
    public static World Load(bool isTutorial)
    {
        World world = new GameObject().AddComponent<World>();
        world.isTutorial = isTutorial;
        new GameObject().AddComponent<GameSceneController>();
        new GameObject().AddComponent<FallObjectController>();
        new GameObject().AddComponent<UIItemIconFactory>();
        new GameObject().AddComponent<TutorialManager>();
        world.gameObject.SendMessage("Start");
        return world;
    }
}
