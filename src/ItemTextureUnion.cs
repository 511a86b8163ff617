/*
 * Serializable pair linking an integer id to a Texture2D for Unity.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemTextureUnion
{
    public int id;
    public Texture2D texture;
}
