/*
 * Builds the scene's UI panels as a singleton. Awake registers this object through MonoInstance
 * first, then creates each panel as a component on its own new GameObject. The package and
 * converter panels start hidden, and the others stay active. Other code reaches the panels through
 * the public fields of GameSceneController.instance.
 */
using UnityEngine;

public class GameSceneController : MonoInstance<GameSceneController>
{
    protected override void Awake()
    {
        // Sets MonoInstance<GameSceneController>.instance to this object before any panel is
        // built.
        base.Awake();
        // AddComponent runs the new component's Awake at once, so NewUIPlaying._instance is set
        // here as well.
        this.uiPlaying = new GameObject().AddComponent<NewUIPlaying>();
        this.uiPackage = new GameObject().AddComponent<NewUIPackage>();
        this.uiPackage.gameObject.SetActive(false);
        // Five separate NewUITab objects are created, one per tab, and each keeps its own items
        // array.
        this.newUITabTool = new GameObject().AddComponent<NewUITab>();
        this.newUITabFlower = new GameObject().AddComponent<NewUITab>();
        this.newUITabFood = new GameObject().AddComponent<NewUITab>();
        this.newUITabFurniture = new GameObject().AddComponent<NewUITab>();
        this.newUITabItems = new GameObject().AddComponent<NewUITab>();
        this.uiTabItems = new GameObject().AddComponent<UITabItems>();
        this.uiMessage = new GameObject().AddComponent<UIMessage>();
        this.uiConverter = new GameObject().AddComponent<NewUIConverter>();
        this.uiConverter.gameObject.SetActive(false);
    }

    public NewUIPlaying uiPlaying;
    public NewUIPackage uiPackage;
    public NewUITab newUITabTool;
    public NewUITab newUITabFlower;
    public NewUITab newUITabFood;
    public NewUITab newUITabFurniture;
    public NewUITab newUITabItems;
    public UITabItems uiTabItems;
    public UIMessage uiMessage;
    public NewUIConverter uiConverter;
}
