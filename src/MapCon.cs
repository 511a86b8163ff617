/*
 * Keeps the latest movement input; _instance is set to the last MapCon to run Awake.
 */
using UnityEngine;

public class MapCon : MonoBehaviour
{
    private void Awake()
    {
        MapCon._instance = this;
    }

    public void GetMove(Vector2 move)
    {
        this.move = move;
    }

    public static MapCon _instance;
    public Vector2 move;
}
