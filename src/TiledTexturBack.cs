using UnityEngine;

public class TiledTexturBack : MonoBehaviour
{

    public float offset;
    /// <summary>
    /// Each "water" object scrolls at its own speed; other objects use a fixed 0.2.
    /// </summary>
    public float scrollSpeed;

    // Update is called once per frame
    public void Update()
    {
        if(this.gameObject.name == "water")
        {
            offset += scrollSpeed * Time.deltaTime;
            // Reading .material creates a per-object material copy, so textures offset separately.
            GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0, offset));
        }else
        {
            offset += 0.2f * Time.deltaTime;
            GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0, offset));
        }
       
    }
}
