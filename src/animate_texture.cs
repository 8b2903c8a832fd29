/*
 * Plays a sprite sheet by moving the material's main texture offset and scale to one grid tile per
 * frame.
 */
using UnityEngine;

// animate_texture: Animates a sprite sheet texture as uvmap...
[System.Serializable]
public class animate_texture : MonoBehaviour
{
    public int uvAnimationTileX = 24;
    
    public int uvAnimationTileY = 1;
    
    public float framesPerSecond = 10;
    
    public virtual void Update()
    {
        int index = (int)(Time.time * framesPerSecond);
        // Wraps the frame count to the tile total; at 10 fps and 3.5 s, 35 becomes 11 of 24.
        index %= uvAnimationTileX * uvAnimationTileY;
        Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        // Rows count down from the top edge, because texture V starts at the bottom.
        Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
        GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);
    }
    
    public virtual void Main()
    {
    }
    
}
