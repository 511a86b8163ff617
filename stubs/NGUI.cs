// Stand-in for NGUI (global namespace, as NGUI is), which can't be had outside Unity:
// only the members the game's scripts call. The host sets the current touch and calls
// a UIEventListener's delegates, as NGUI's UICamera does; nothing is drawn.
using UnityEngine;

public class UICamera
{
    public class MouseOrTouch
    {
        public Vector2 pos;
    }

    public static MouseOrTouch currentTouch;
    public static int currentTouchID;
}

public class UISprite : MonoBehaviour
{
}

public class UIPanel : MonoBehaviour
{
    public void RebuildAllDrawCalls()
    {
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void BoolDelegate(GameObject go, bool state);

    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public BoolDelegate onPress;
    public VectorDelegate onDrag;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}
