/*
 * Steps back the index on planoFotos and renames its Image's object to nombreSprite + "-0" +
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImagenAnterior : MonoBehaviour {

	Image fotos;
	FotosMarco fotosMarcos;
	public GameObject planoFotos;	
	public int valor;
	public string nombreSprite;
	
	void Start(){
		fotos = planoFotos.GetComponent<Image>();
		fotosMarcos = planoFotos.GetComponent<FotosMarco>();
	}

	void OnClick(){
		fotosMarcos.contador -- ;
		// Reaching 1 wraps to valor; with valor 5, index 2 steps to 1 and becomes 5.
		if (fotosMarcos.contador == 1) {
			fotosMarcos.contador = valor;		
		}

		fotos.name = nombreSprite + "-0" + fotosMarcos.contador;
	}
}
