/*
 * Drives an NGUI on-screen joystick. On press or drag it measures the touch offset from the
 * control's screen center, stores it in position and turns directionTr to point that way. While
 * Map is active, the offset is also passed to MapCon, and release sends zero. Show and Hide switch
 * the panel on and off and clear the active state.
 */
using UnityEngine;

public class JoyStick : MonoBehaviour
{
    private void ButtonPress(GameObject go, bool isPressed)
    {
        if ((isPressed && (UICamera.currentTouch != null)))
        {
            Vector3 vector = uiCamera.WorldToScreenPoint(base.transform.position);
            if (vector.z < 0f)
            {
                // For a point behind the camera the whole vector is negated, so x and y flip sign
                // as well.
                vector = vector * -1f;
            }
            centerPosition = new Vector2(vector.x, vector.y);
            // The offset is in screen pixels and is not normalized, so its length grows with
            // distance from the center.
            position = UICamera.currentTouch.pos - centerPosition;
            if (Map.activeSelf)
            {
                MapCon._instance.GetMove(position);
            }
            isInActiveState = true;
            this.anchorSprite.enabled = true;
            currentTouchID = UICamera.currentTouchID;
            SetDirection();
        }
        else if (!isPressed)
        {
            isInActiveState = false;
            this.anchorSprite.enabled = false;
            if (Map.activeSelf)
            {
                MapCon._instance.GetMove(Vector2.zero);
            }
        }
    }

    private void Drag(GameObject go, Vector2 delta)
    {
        // A drag that starts without a registered press sets the center on its first event.
        if (((UICamera.currentTouch != null) && !isInActiveState))
        {
            Vector3 vector = uiCamera.WorldToScreenPoint(base.transform.position);
            if (vector.z < 0f)
            {
                vector = vector * -1f;
            }
            centerPosition = new Vector2(vector.x, vector.y);
            isInActiveState = true;
            this.anchorSprite.enabled = true;
        }
        if (UICamera.currentTouch != null)
        {
            position = UICamera.currentTouch.pos - centerPosition;
            currentTouchID = UICamera.currentTouchID;
            SetDirection();
            if (Map.activeSelf)
            {
                MapCon._instance.GetMove(position);
            }
        }
    }

    public void Hide()
    {
        NGUITools.SetActive(this.uiJoyStick.gameObject, false);
        isInActiveState = false;
        this.anchorSprite.enabled = false;
    }

    private void SetDirection()
    {
        // Vector2.Angle is unsigned, from 0 to 180 measured from up. It is negated on the right
        // side: an offset of (1,0) gives 90, which becomes -90.
        float z = Vector2.Angle(position.normalized, Vector2.up);
        if (position.x > 0f)
        {
            z = -z;
        }
        this.directionTr.localRotation = Quaternion.Euler(0f, 0f, z);
    }

    public void Show()
    {
        NGUITools.SetActive(this.uiJoyStick.gameObject, true);
        isInActiveState = false;
        this.anchorSprite.enabled = false;
        this.uiJoyStick.RebuildAllDrawCalls();
    }

    private void Start()
    {
        UIEventListener component = base.GetComponent<UIEventListener>();
        component.onDrag = Drag;
        component.onPress = ButtonPress;
        isInActiveState = false;
        this.anchorSprite.enabled = false;
    }

    public Camera uiCamera;
    public Transform directionTr;
    public UISprite anchorSprite;
    public UIPanel uiJoyStick;
    public Vector2 position;
    public int currentTouchID;
    public bool isInActiveState;
    private Vector2 centerPosition;

    public GameObject Map;

}
