using UnityEngine;
using UnityEngine.UI;

public class AnimatedTexture : MonoBehaviour {

//variables públicas
public Sprite sprites1;
public Sprite sprites2;
public Sprite sprites3;
public Sprite sprites4;
public Material mat;
public bool done = false;
public Image imagen;
public int uvAnimationTileX = 24;
public int uvAnimationTileY = 1;
public float framesPerSecond = 10f;



	// Use this for initialization
	void Start () {
		//sonido en revista
		gameObject.GetComponent<AudioSource>().Play(); 
	}
	
	// Update is called once per frame
	void Update () {
		//animación del indicador hilo
		if(done == false){
			//desarrollo progresivo del indicador
			int frame=(int)(Time.time * framesPerSecond);
			// frame counts from app start (Time.time), not from when this object appeared. At 10
			// fps, Time.time 2.0 gives frame 20, the sprites3 band.
			if(frame < 8){
				gameObject.GetComponent<Image>().sprite = sprites1;
			}
			if(frame > 8 && frame < 17){
				gameObject.GetComponent<Image>().sprite = sprites2;
			}
			if(frame > 17 && frame < 26){
				gameObject.GetComponent<Image>().sprite = sprites3;
				imagen.transform.parent.gameObject.GetComponent<Animator>().enabled=true;
				// Fill grows 0.8 per second, so it would take 1.25 s to fill. The band lasts about
				// 0.8 s, so the next band snaps it to 1.
				imagen.transform.GetComponent<Image>().fillAmount = imagen.transform.GetComponent<Image>().fillAmount + 0.8f * Time.deltaTime;
			}
			if(frame > 26){
				gameObject.GetComponent<Image>().sprite = sprites4;
				imagen.transform.GetComponent<Image>().fillAmount = 1;
			}






			// Below 36 (3.6 s at 10 fps) the sheet animates. With 24×1 tiles, frame 30 wraps to
			// tile 6: offset x = 6/24 = 0.25, y = 0.
			if(frame < 36){
				// Calculate index
				frame %= (uvAnimationTileX * uvAnimationTileY);	
				// Size of every tile
				Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);	
				// Split into horizontal and vertical index
				Vector2 v = new Vector2 ( frame % uvAnimationTileX, frame/uvAnimationTileX ) ;	
				// Build offset
				// v.y is flipped because tiling is flipped in Unity
				Vector2 offset = new Vector2 (v.x * size.x, 1.0f - size.y - v.y * size.y);	
				mat.SetTextureOffset ("_MainTex", offset);
				mat.SetTextureScale ("_MainTex", size);
			}else{
				imagen.transform.GetComponent<Image>().fillAmount = 1;
				// done stops Update from calling LoadLevel again on later frames.
				GameObject.Find ("Fading").GetComponent<Fading>().LoadLevel("MenuPrincipal");
				done = true;
			}
		}
	}


}
