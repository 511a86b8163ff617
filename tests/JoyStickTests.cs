/*
 * Tests JoyStick through its UIEventListener delegates, called as NGUI would. xUnit builds a new
 * instance for each test, so each test gets its own stick at (100, 100) and map, with a touch of
 * ID 2 already set at (200, 100). The arrow's angle and the map's move are checked against the
 * touch's offset from the stick.
 */
using UnityEngine;
using Xunit;

public class JoyStickTests
{
    public JoyStickTests()
    {
        this.map = new GameObject();
        this.map.AddComponent<MapCon>();
        this.stick = new GameObject();
        this.stick.transform.position = new Vector3(100f, 100f, 0f);
        this.listener = this.stick.AddComponent<UIEventListener>();
        this.joyStick = this.stick.AddComponent<JoyStick>();
        this.joyStick.uiCamera = new GameObject().AddComponent<Camera>();
        this.joyStick.directionTr = new GameObject().transform;
        this.joyStick.anchorSprite = new GameObject().AddComponent<UISprite>();
        this.joyStick.uiJoyStick = new GameObject().AddComponent<UIPanel>();
        this.joyStick.Map = this.map;
        this.stick.SendMessage("Start");
        UICamera.currentTouch = new UICamera.MouseOrTouch();
        UICamera.currentTouch.pos = new Vector2(200f, 100f);
        UICamera.currentTouchID = 2;
    }

    [Fact]
    public void TouchPointsTheArrowAndMovesTheShownMap()
    {
        // The touch is 100 right of the stick, so the anchor shows, ID 2 is taken, the arrow turns
        // to -90 degrees and the map moves 100 on x.
        this.listener.onPress(this.stick, true);
        Assert.True(this.joyStick.anchorSprite.enabled);
        Assert.Equal(2, this.joyStick.currentTouchID);
        Assert.Equal(-90f, this.joyStick.directionTr.localRotation.eulerAngles.z, 3);
        Assert.Equal(100f, MapCon._instance.move.x);
        // Dragging to (100, 0), 100 below the stick, turns the arrow to 180 and moves the map -100
        // on y.
        UICamera.currentTouch.pos = new Vector2(100f, 0f);
        this.listener.onDrag(this.stick, new Vector2(-100f, -100f));
        Assert.Equal(180f, this.joyStick.directionTr.localRotation.eulerAngles.z, 3);
        Assert.Equal(-100f, MapCon._instance.move.y);
        // Releasing hides the anchor and stops the map.
        this.listener.onPress(this.stick, false);
        Assert.False(this.joyStick.anchorSprite.enabled);
        Assert.Equal(Vector2.zero, MapCon._instance.move);
    }

    [Fact]
    public void HiddenMapGetsNoMoveAndNoTouchChangesNothing()
    {
        // While the map is hidden, a press gives it no move.
        this.map.SetActive(false);
        this.listener.onPress(this.stick, true);
        Assert.Equal(Vector2.zero, MapCon._instance.move);
        // With no current touch, a press shows nothing. Hide turns the panel off and Show turns it
        // back on.
        UICamera.currentTouch = null;
        this.joyStick.Hide();
        this.listener.onPress(this.stick, true);
        Assert.False(this.joyStick.anchorSprite.enabled);
        Assert.False(this.joyStick.uiJoyStick.gameObject.activeSelf);
        this.joyStick.Show();
        Assert.True(this.joyStick.uiJoyStick.gameObject.activeSelf);
    }

    private GameObject map;
    private GameObject stick;
    private UIEventListener listener;
    private JoyStick joyStick;
}
