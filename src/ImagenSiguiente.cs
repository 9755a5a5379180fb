/*
 * Steps forward the index on planoFotos and renames its Image's object to nombreSprite + "-0" +
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImagenSiguiente : MonoBehaviour {
	Image fotos;
	public int valor;
	public string nombreSprite;
	FotosMarco fotosMarcos;
	public GameObject planoFotos;

	void Start(){
		fotos = planoFotos.GetComponent<Image>();
		fotosMarcos = planoFotos.GetComponent<FotosMarco>();
	}

	void OnClick(){
		fotosMarcos.contador ++ ;
		// Reaching valor wraps to 2; with valor 5, index 4 steps to 5 and becomes 2.
		if (fotosMarcos.contador == valor) {
			fotosMarcos.contador = 2;		
		}

		fotos.name = nombreSprite + "-0" + fotosMarcos.contador;
	}
}
