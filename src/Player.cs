/*
 * Holds the player's position, where dropped items land on death.
 */
using UnityEngine;

public class Player
{
    public Vector3 pos;
}
