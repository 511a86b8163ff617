/*
 * Unity component exposing id-texture pairs and an AtlasTexture as public fields.
 */
using UnityEngine;

public class ItemTexturePacker : MonoBehaviour
{
    public ItemTextureUnion[] textureArrayList;
    public AtlasTexture atlas;
}
