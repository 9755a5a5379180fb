/*
 * Scrolls the material's main texture horizontally by adding scrollSpeed × deltaTime to offset
 * each frame, e.g. a speed of 0.1 moves one full tile in 10 seconds.
 */
using UnityEngine;

public class TiledTextureUI : MonoBehaviour
{

    public float offset;
    public float scrollSpeed;
    public Material material;

    // Update is called once per frame
    public void Update()
    {
            offset += scrollSpeed * Time.deltaTime;
            material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }
}
